/*
 * Loads a font embedded as a manifest resource into a new PrivateFontCollection. The resource
 * bytes are copied into unmanaged memory that is handed to AddMemoryFont. Every such block is kept
 * in a static list and never freed, so memory grows by one copy of the font on each Create call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Garvobex.TotalStation.Tools.Common
{
    public class FontCollectionFromResourceFactory
    {
        // Font memory must stay allocated for as long as any collection using it may render text.
        private static readonly List<IntPtr> FontMemoryBlocks = new List<IntPtr>();

        public PrivateFontCollection Create(string fontResourceName)
        {
            PrivateFontCollection privateFonts = new PrivateFontCollection();
            AddFontFromResource(privateFonts, fontResourceName);

            return privateFonts;
        }

        private void AddFontFromResource(PrivateFontCollection privateFontCollection, string fontResourceName)
        {
            byte[] fontBytes = GetFontResourceBytes(GetType().Assembly, fontResourceName);

            IntPtr dataPointer = Marshal.AllocCoTaskMem(fontBytes.Length);

            Marshal.Copy(fontBytes, 0, dataPointer, fontBytes.Length);
            privateFontCollection.AddMemoryFont(dataPointer, fontBytes.Length);
            // The lock is taken because the list is static and shared by every factory instance
            // and thread.
            lock (FontMemoryBlocks)
            {
                FontMemoryBlocks.Add(dataPointer);
            }
        }

        /// <summary>
        /// fontResourceName must be the full manifest resource name within the assembly of this
        /// object's runtime type.
        /// </summary>
        private static byte[] GetFontResourceBytes(Assembly assembly, string fontResourceName)
        {
            Stream fontStream = assembly.GetManifestResourceStream(fontResourceName);

            byte[] fontBytes = new byte[fontStream.Length];
            fontStream.Read(fontBytes, 0, (int)fontStream.Length);
            fontStream.Close();

            return fontBytes;
        }
    }
}
