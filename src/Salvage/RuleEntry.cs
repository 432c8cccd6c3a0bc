using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BraroVik.Salvage
{
    /// <summary>
    /// One step of a distribution rule: the jobs that share the same turn for a cell.
    /// Its text is the jobs' names as the job chooser shows them, joined by commas
    /// (e.g. "Warrior, Dark Knight").
    /// </summary>
    public class RuleEntry
    {
        private List<PlayerInfo.Job> _Jobs;

        /// <summary>
        /// Creates an entry without jobs.
        /// </summary>
        public RuleEntry()
        {
            _Jobs = new List<PlayerInfo.Job>();
        }

        /// <summary>
        /// Reads an entry from the text that <see cref="ToString"/> writes.
        /// </summary>
        /// <exception cref="ArgumentException">A part of the text is not a job.</exception>
        public RuleEntry(string Text)
            : this()
        {
            // Empty text or a stray comma ("Monk,") gives an empty part, which throws.
            foreach (string Part in Text.Split(','))
            {
                // Spaces are removed so the display name "Dark Knight" reads as DarkKnight. Case
                // is ignored, so "dark knight" works too.
                string Name = Part.Replace(" ", string.Empty).Trim();
                PlayerInfo.Job Job;
                // The letter test rejects numeric text such as "3", which Enum.TryParse would
                // otherwise accept as a job's number.
                if (Name.Length == 0 || !char.IsLetter(Name[0]) || !Enum.TryParse(Name, true, out Job))
                {
                    throw new ArgumentException(string.Format("'{0}' is not a job.", Part.Trim()));
                }
                // A job named twice is kept once.
                AddJob(Job);
            }
        }

        /// <summary>
        /// Creates an entry holding the given jobs.
        /// </summary>
        public RuleEntry(IEnumerable<PlayerInfo.Job> Jobs)
            : this()
        {
            foreach (PlayerInfo.Job Job in Jobs)
            {
                AddJob(Job);
            }
        }

        /// <summary>
        /// The jobs of this entry, in the order they were added.
        /// </summary>
        public IEnumerable<PlayerInfo.Job> Jobs
        {
            get { return _Jobs; }
        }

        /// <summary>
        /// Adds a job to this entry; a job already there is not added twice.
        /// </summary>
        public void AddJob(PlayerInfo.Job Job)
        {
            if (!_Jobs.Contains(Job))
            {
                _Jobs.Add(Job);
            }
        }

        /// <summary>
        /// The jobs' names, joined by commas ("Warrior, Dark Knight").
        /// </summary>
        public override string ToString()
        {
            List<string> Names = new List<string>();
            foreach (PlayerInfo.Job Job in _Jobs)
            {
                // A space goes between a lower-case and an upper-case letter: "DarkKnight" becomes
                // "Dark Knight", which the text constructor reads back.
                Names.Add(Regex.Replace(Job.ToString(), "(?<=[a-z])(?=[A-Z])", " "));
            }
            return string.Join(", ", Names);
        }
    }
}
