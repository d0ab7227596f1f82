using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FentaZa.Tests")]
