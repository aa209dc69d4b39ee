/*
 * Plain settings record for a titled profile: source folder, destination URL, upload and extract
 * switches, and a web socket client ID.
 */
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class CompilerProfile
    {
        public string Title { get; set; }
        public string SourceFolder { get; set; }
        public string DestinationUrl { get; set; }
        public bool Upload { get; set; }
        public bool Extract { get; set; }
        public string WebSocketClientID { get; set; }
    }
}
