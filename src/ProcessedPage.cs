/*
 * Plain property bag for one processed page: barcode, blank type, image and preview paths,
 * resolution and pixel size.
 */
using System;

namespace RemoteScanning.Common
{
    public class ProcessedPage
    {
        public String Barcode { get; set; }
        public BlankTypes BlankType { get; set; }
        public String FilePath { get; set; }
        public String FilePathPreview { get; set; }
        public int XResolution { get; set; }
        public int YResolution { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
