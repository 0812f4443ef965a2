/*
 * Mutable record for one image waiting to be processed: its file, auditorium, blank and test type,
 * flags for deletion and scanning, and an optional preview.
 */
using System;
using System.Drawing;

namespace RemoteScanning.Common
{
    public class NewImage
    {
        public NewImage()
        {
            // Every instance gets a fresh Guid, and the private setter keeps that identity fixed
            // for outside code.
            this.Guid = System.Guid.NewGuid();
        }
        public Guid Guid { get; private set; }
        public String FilePath { get; set; }
        public int Auditorium { get; set; }
        public BlankTypes BlankType { get; set; }
        public bool DeleteImage { get; set; }
        public bool Scanned { get; set; }
        public USE55.Common.Consts.TestTypes TestType { get; set; }
        public Image Preview { get; set; }
    }
}
