// Stands in for Word's interop assembly (Word is a host program that can't run here).
namespace Microsoft.Office.Interop.Word
{
    public class Font
    {
        public string Name { get; set; }

        /// <summary>
        /// In points.
        /// </summary>
        public float Size { get; set; }

        /// <summary>
        /// 1 for bold, 0 for regular, as Word counts it.
        /// </summary>
        public int Bold { get; set; }

        internal Font Copy()
        {
            return new Font { Name = Name, Size = Size, Bold = Bold };
        }
    }
}
