/*
 * Reads the entry assembly's file version through an injected attribute reader and gives the tool
 * application types a full version string and a shorter major.minor form of it.
 */
using Atlas.Common.Utils.Attributes;
using System.Reflection;

namespace Garvobex.TotalStation.Tools.ApplicationTypes
{
    public abstract class ApplicationType
    {
        private readonly IEntryAssemblyAttributeReader _attributeReader;

        protected ApplicationType(IEntryAssemblyAttributeReader attributeReader)
        {
            _attributeReader = attributeReader;
        }

        public string Version
        {
            get
            {
                string[] splitted = FileVersionNumber.Split('.');

                return splitted[0] + "." + splitted[1];
            }
        }

        public string FileVersionNumber
        {
            get
            {
                return _attributeReader.Read<AssemblyFileVersionAttribute>(atrr => atrr.Version);
            }
        }
    }
}
