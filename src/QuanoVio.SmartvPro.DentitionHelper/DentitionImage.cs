using System;
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.SmartvPro.DentitionHelper
{
    /// <summary>One film of the dialog: its slot, its tooth positions, its raw pixels and its files.</summary>
    public class DentitionImage
    {
        public string Id { get; set; }

        /// <summary>The slot pe1…pe14 it stands in; 0 in the side list.</summary>
        public int Index { get; set; }

        public bool IsInGrid { get; set; }

        /// <summary>FDI tooth numbers.</summary>
        public List<int> Pos { get; set; }

        /// <summary>Native buffer of SrcWidth×SrcHeight uint16 (height×width when IsSwap).</summary>
        public IntPtr SrcImage { get; set; }
        public int SrcWidth { get; set; }
        public int SrcHeight { get; set; }
        public bool IsSwap { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>The thumbnail.jpg file.</summary>
        public string Path { get; set; }
        public string DcmPath { get; set; }
        public Image Thumbnail { get; set; }

        /// <summary>0 single, 1 bitewing, 2 full mouth.</summary>
        public int TypeIndex { get; set; }

        public long DataItemId { get; set; }
    }

    public static class DentitionData
    {
        /// <summary>The films shared by the dialog and its panels, newest first.</summary>
        public static List<DentitionImage> DentitionImages { get; set; }
    }
}
