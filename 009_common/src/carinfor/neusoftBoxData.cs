using System;
using System.IO;
using System.Xml;

namespace carinfor
{
    /// <summary>
    /// 标定过程XML：扭力标定写 C:/jcdatatxt/TorqueCalib.xml，速度标定写 C:/jcdatatxt/VelocityCalib.xml。
    /// step "1" 开始（新建文件），"2" 一个读数，"3" 结束。
    /// </summary>
    public static class neusoftBoxData
    {
        private const string xmlPath = "C:/jcdatatxt/";

        public static void createTorqueCalibXML(string eisid, string step, string n, string value)
        {
            writeCalibXML("TorqueCalib", eisid, step, n, value);
        }

        public static void createVelocityCalibXML(string eisid, string step, string value)
        {
            writeCalibXML("VelocityCalib", eisid, step, null, value);
        }

        private static void writeCalibXML(string name, string eisid, string step, string n, string value)
        {
            string file = xmlPath + name + ".xml";
            Directory.CreateDirectory(xmlPath);
            XmlDocument doc = new XmlDocument();
            if (step != "1" && File.Exists(file))
            {
                using (FileStream fs = File.OpenRead(file))
                    doc.Load(fs);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement(name));
            }
            XmlElement item = doc.CreateElement(step == "1" ? "Start" : step == "3" ? "End" : "Reading");
            item.SetAttribute("EISID", eisid);
            item.SetAttribute("Step", step);
            if (n != null)
                item.SetAttribute("N", n);
            item.SetAttribute("Value", value);
            item.SetAttribute("Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            doc.DocumentElement.AppendChild(item);
            using (FileStream fs = File.Create(file))
                doc.Save(fs);
        }
    }
}
