using System.Runtime.CompilerServices;

// The tests add properties to melberel.ObjectPropertyCollection, whose Add is internal.
[assembly: InternalsVisibleTo("FentaZa.Tests")]
