// Stand-in for the maker's file encryption library (AcpCryptoLib): the stand-in's files are
// plain XML, so "decrypting" one is loading it.
using System.Xml;

namespace AcpCryptoLib
{
    public class AcpXMLEncryptDecrypt
    {
        public XmlDocument DecryptXMLFile(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            return document;
        }
    }
}
