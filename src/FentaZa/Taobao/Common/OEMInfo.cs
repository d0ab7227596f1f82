/*
 * Holds a group of string settings in one shared object that is created on first use, with public
 * read/write properties so XmlSerializer can write it out or fill it in. The class itself is the
 * XML root element.
 */
using System;
using System.Xml.Serialization;

namespace FentaZa.Taobao.Common
{
   [Serializable]
   [XmlRoot]
   public class OEMInfo
   {
       /// <summary>
       /// Stays null until Current is first read; nothing shown here assigns it afterwards.
       /// </summary>
       private static OEMInfo _current = null;


       public static OEMInfo Current
       {
           get
           {
               // The first read creates an empty instance whose properties are all null. Later
               // reads return that same object, so values set through Current are visible to every
               // caller.
               if (_current == null)
               {
                   _current = new OEMInfo();
               }
               return OEMInfo._current;
           }
       }
       /// <summary>
       /// Each property below only stores and returns its string, with no checks or defaults.
       /// </summary>
       private string _id;

       public string Id
       {
           get { return _id; }
           set { _id = value; }
       }
       private string _softname;

       public string SoftName
       {
           get { return _softname; }
           set { _softname = value; }
       }
       private string _homepage;

       public string HomePage
       {
           get { return _homepage; }
           set { _homepage = value; }
       }
       private string _updateUrl;

       public string UpdateUrl
       {
           get { return _updateUrl; }
           set { _updateUrl = value; }
       }
       private string _helpUrl;

       public string HelpUrl
       {
           get { return _helpUrl; }
           set { _helpUrl = value; }
       }
       private string _shopUrl;

       public string ShopUrl
       {
           get { return _shopUrl; }
           set { _shopUrl = value; }
       }
       private string _company;

       public string Company
       {
           get { return _company; }
           set { _company = value; }
       }
       private string _wangwang;

       /// <summary>
       /// Like the others, this is serialized as a child element named after the property.
       /// </summary>
       public string Wangwang
       {
           get { return _wangwang; }
           set { _wangwang = value; }
       }
   }
}
