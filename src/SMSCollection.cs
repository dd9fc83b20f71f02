/*
 * Keeps a local XML log of send results in a file under the user's application-data folder,
 * reached through one shared, lazily created instance. Every operation reads the whole file, edits
 * it as an XmlDocument and writes the whole file back, so nothing is cached between calls. Add
 * appends a disposition, Remove deletes one message and drops its disposition once that
 * disposition is empty, and GetDispositionIds lists the stored ids.
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace program
{
    internal class SMSCollection
    {
        private const string EMPTY_DISPOSITION_XML = "<dispositions></dispositions>";
        private static SMSCollection _instance;

        private static string DataFile
        {
            get { return Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "program"), "dispositions.xml"); }
        }

        private void SaveDataFile(string xml)
        {
            // The folder is created first so the first save works when the folder does not exist
            // yet; an existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
            File.WriteAllText(DataFile, xml);
        }
        private string ReadDataFile()
        {
            // A missing file or folder counts as no data and yields null; any other read error
            // propagates to the caller.
            try
            {
                return File.ReadAllText(DataFile);
            }
            catch (FileNotFoundException)
            {                
                return null;
            }
            catch (DirectoryNotFoundException)
            {
                return null;
            }
        }

        public static SMSCollection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SMSCollection();
                }
                return _instance;
            }
        }

        public void Add(string disposition)
        {
            string destinationXml = ReadDataFile();
            XmlDocument destinationDoc = new XmlDocument();
            // An absent or empty file starts from an empty dispositions root.
            if (!string.IsNullOrEmpty(destinationXml))
            {
                destinationDoc.LoadXml(destinationXml);
            }
            else
            {
                destinationDoc.LoadXml(EMPTY_DISPOSITION_XML);
            }
            XmlDocument sourceDoc = new XmlDocument();
            sourceDoc.LoadXml(disposition);

            XmlElement destinationElem = destinationDoc.CreateElement("disposition");            
            // Copies the children of the given document's root, not the root itself, into a new
            // disposition element, so a root of any name is stored as disposition.
            destinationElem.InnerXml = sourceDoc.DocumentElement.InnerXml;
            destinationDoc.DocumentElement.AppendChild(destinationElem);
                            
            SaveDataFile(destinationDoc.OuterXml);
        }

        public void Remove(int messageId)
        {
            string xml = ReadDataFile();
            // Null or empty stored data holds no message, so there is nothing to remove.
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Finds the first message under any stored disposition whose id child equals the
            // number; for example, 42 matches message[id=42].
            XmlNode message = doc.DocumentElement.SelectSingleNode(string.Format("disposition/messages/message[id={0}]", messageId));
            if(message != null)
            {
                XmlNode parentNode = message.ParentNode;
                parentNode.RemoveChild(message);
                //remove disposition xml node
                if (parentNode.ChildNodes.Count == 0)
                {
                    // When the messages element is left empty, its disposition element is removed
                    // from the root. The file is rewritten only when a message was found.
                    parentNode.ParentNode.ParentNode.RemoveChild(parentNode.ParentNode);
                }
                SaveDataFile(doc.OuterXml);
            }
        }

        public List<int> GetDispositionIds()
        {
            XmlDocument doc = new XmlDocument();
            string xml = ReadDataFile();
            if(!string.IsNullOrEmpty(xml))
            {
                doc.LoadXml(xml);
            }
            else
            {
                return new List<int>();
            }
            XmlNodeList nodes = doc.DocumentElement.SelectNodes("disposition");
            List<int> dispositionIds = new List<int>();
            foreach(XmlNode disposition in nodes)
            {
                // Each stored disposition needs an id child holding an integer, or this line
                // throws.
                dispositionIds.Add(int.Parse(disposition["id"].InnerText));
            }

            return dispositionIds;
        }

    }
}
