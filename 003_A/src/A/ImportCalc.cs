using System;

namespace A
{
    /// <summary>
    /// One calculation found in a results file offered for import: its name, whether its time
    /// matches the last saved calculation, the file it came from and the file's date; Import marks
    /// it chosen.
    /// </summary>
    public class ImportCalc
    {
        public ImportCalc(string name, bool matchesLastCalculation, string filePath, DateTime fileDate)
        {
            Name = name;
            MatchesLastCalculation = matchesLastCalculation;
            FilePath = filePath;
            FileDate = fileDate;
        }

        public string Name { get; set; }

        public bool MatchesLastCalculation { get; set; }

        public string FilePath { get; set; }

        public DateTime FileDate { get; set; }

        public bool Import { get; set; }
    }
}
