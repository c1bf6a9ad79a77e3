/*
 * Holds one stat's setup values as editable properties for the viewer's grid, plus the stat's name
 * hashes as decimal strings. The constructor fills every field once and computes the hashes from
 * the name it is given, so later edits to Name leave HashList unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ProfileStatsViewer
{
    public class Stat
    {
        public string Name { get; set; }
        public bool PerCharacter { get; set; }
        public bool IsProfile { get; set; }
        public bool IsAuthority { get; set; }
        public bool IsCommunity { get; set; }
        public bool IsUi { get; set; }
        public string DataType { get; set; }
        public int? Min { get; set; }
        public int? Max { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Browsable(false) keeps HashList and IsModified out of the grid's generated columns.
        /// </summary>
        [Browsable(false)]
        public List<string> HashList { get; }

        [Browsable(false)]
        public bool IsModified { get; set; }

        /// <summary>
        /// online is not stored; it only chooses the character prefixes below.
        /// </summary>
        public Stat(string name, bool online, bool characterStat, bool profile, bool serverAuthoritative, bool community, bool isUi,
            string type, string comment, string category, int? min, int? max)
        {
            Name = name;
            PerCharacter = characterStat;
            IsProfile = profile;
            IsAuthority = serverAuthoritative;
            IsCommunity = community;
            IsUi = isUi;
            DataType = type;
            Description = comment;
            Category = category;
            Min = min;
            Max = max;

            HashList = new List<string>();
            if (characterStat)
            {
                // For example, KILLS offline yields hashes of SP0_KILLS, SP1_KILLS and SP2_KILLS,
                // while an online per-character stat gets two, from MP0_ and MP1_.
                var prefixes = online ? new[] { "MP0_", "MP1_" } : new[] { "SP0_", "SP1_", "SP2_" };
                foreach (var prefix in prefixes)
                {
                    HashList.Add(Hash.ComputeInt(prefix + name).ToString());
                }
            }
            else
            {
                HashList.Add(Hash.ComputeInt(name).ToString());
            }
        }
    }
}
