using System.Collections.Generic;

namespace Mimic.Abstractions.Models.Dto
{
    /// <summary>
    /// A backup worker's name, identifier and tags.
    /// </summary>
    public class BackupWorkerInfo
    {
        public string Name { get; set; }

        public string Identifiant { get; set; }

        public Dictionary<string, string> Tags { get; set; }
    }
}
