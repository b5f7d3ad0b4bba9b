/*
 * Writes the demo tunnel line file by loading an XML template from the resources, setting its
 * create and close dates, and saving it as DemoFixpointTunnelLine.xml. No measured data goes into
 * this file. Date nodes are looked up in the IREDES namespace, and the first match is used.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Atlas.Common;
using Atlas.Common.Extensions;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint.Export
{
    public class TunnelLineExporter
    {
        private readonly XDocument _document;
        private readonly string _exportFileName;

        public TunnelLineExporter()
        {
            var fileContent = Resources.DemoFixpointTunnelTemplate;
            _document = XDocument.Parse(fileContent);
            _exportFileName = "DemoFixpointTunnelLine.xml";
        }

        public string FileName
        {
            get { return _exportFileName; }
        }

        public XDocument ReadFile()
        {
            return _document;
        }

        public DateTime GetCreationDate()
        {
            return DateTime.Parse(GetNode("FileCreateDate").Value);
        }

        private XElement GetNode(string nodeName)
        {
            var name = XName.Get(nodeName, "http://www.iredes.org/xml");
            // Returns null if the template has no such node, and then the caller's Value access
            // throws.
            return _document.Descendants(name).FirstOrDefault();
        }

        public void SetCreationDate(DateTime newDate)
        {
            GetNode("FileCreateDate").Value = newDate.ToISO8601();
        }

        public void SetCloseDate(DateTime newDate)
        {
            GetNode("FileCloseDate").Value = newDate.ToISO8601();
        }

        public DateTime GetCloseDate()
        {
            return DateTime.Parse(GetNode("FileCloseDate").Value);
        }

        public void SaveTo(string savePath)
        {
            // Both dates get the same timestamp before the file is written into the chosen folder.
            var currentDateTime = DateTime.Now;
            SetCreationDate(currentDateTime);
            SetCloseDate(currentDateTime);

            _document.Save(Path.Combine(savePath, _exportFileName));
        }
    }
}
