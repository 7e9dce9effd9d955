/*
 * Keeps two integer settings in static fields and round-trips them through setting.xml in the
 * application's startup folder. saveSettings writes them as timer and backupDeleteIntevar elements
 * under root, and LoadSettings reads those elements back into the same fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DALVERIO
{
    public static class ConfigInfo
    {
        /// <summary>
        /// The field initial values stay in effect until LoadSettings replaces them.
        /// </summary>
        public static int _Timer = 1800000;
        public static int _backupDeleteIntevar = 60;

        /// <summary>
        /// Save setting
        /// </summary>
        public static void saveSettings()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "utf-8", string.Empty));
            XmlElement root = xDoc.CreateElement("root");
            xDoc.AppendChild(root);
            XmlElement x = xDoc.CreateElement("timer");
            x.InnerText = _Timer.ToString();
            XmlElement b = xDoc.CreateElement("backupDeleteIntevar");
            b.InnerText = _backupDeleteIntevar.ToString();
            root.AppendChild(x);
            root.AppendChild(b);
            // Saving replaces any existing setting.xml.
            xDoc.Save(Application.StartupPath + "\\setting.xml");
        }

        /// <summary>
        /// load setting
        /// </summary>
        public static void LoadSettings()
        {
            XmlDocument xDoc = new XmlDocument();
            // Throws if setting.xml is missing.
            string xmlstr = File.ReadAllText(Application.StartupPath + "\\setting.xml");
            xDoc.LoadXml(xmlstr);
            XmlNode Root = xDoc.DocumentElement;
            XmlNodeList list = Root.SelectNodes("/root/timer");
            // Only the first matching element is used, and non-numeric text makes Convert.ToInt32
            // throw.
            _Timer = Convert.ToInt32(list[0].InnerText);
            list = Root.SelectNodes("/root/backupDeleteIntevar");
            // If this step throws, _Timer has already been updated.
            _backupDeleteIntevar = Convert.ToInt32(list[0].InnerText);
        }
    }
}
