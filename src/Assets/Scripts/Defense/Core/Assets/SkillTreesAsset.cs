/*
 * Groups SkillAsset entries into one named, described skill tree, with the skills list set in the
 * inspector. Each of the nineteen count checks returns its message when skills is null or has
 * fewer entries than that method's threshold, which ranges from 1 to 8, and returns null
 * otherwise. A null list fails every check, and a list can never fail by being too long.
 */
using Telravo;
using Telravo.Serialized;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
    /// <summary>
    /// Serializable so that Unity saves the name, description and skill list with the asset.
    /// </summary>
    [System.Serializable]
    public class SkillTreesAsset : Scriptable
    {
        [Tooltip("Name")]
        public StringLocalizationAsset name_tag;

        [Tooltip("Description")]
        public StringLocalizationAsset description_tag;

        /// <summary>
        /// Only entries are counted, never tested: a null element still adds to Count, so a list of
        /// four nulls passes a threshold of 4.
        /// </summary>
        [ComponentType(typeof(SkillAsset), 4, false)]
        [Tooltip("Skills:")] public List<SkillAsset> skills;

        /// <summary>
        /// Threshold 6: a list of 5 skills gives 5 &lt; 6 and returns the message, while 6 or more
        /// returns null.
        /// </summary>
        public virtual string SkillCountCheck01()
        {
            // The null test comes first and || short-circuits, so Count is never read on a null
            // list.
            if (this.skills == null || this.skills.Count < 6)
            {
                return "hit";
            }
            return null;
        }

        public virtual string SkillCountCheck02()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "/";
            }
            return null;
        }

        public virtual string SkillCountCheck03()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "LEVELUP Invoke event {0} object: {1}";
            }
            return null;
        }

        /// <summary>
        /// Threshold 2: a single skill fails and two pass.
        /// </summary>
        public virtual string SkillCountCheck04()
        {
            if (this.skills == null || this.skills.Count < 2)
            {
                return "EDropItemLifetime";
            }
            return null;
        }

        public virtual string SkillCountCheck05()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Список талантов не должен быть пустым";
            }
            return null;
        }

        /// <summary>
        /// Threshold 1, so only a null or empty list fails; checks 07 and 17 use the same
        /// threshold.
        /// </summary>
        public virtual string SkillCountCheck06()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "action";
            }
            return null;
        }

        public virtual string SkillCountCheck07()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "{0:0.##}";
            }
            return null;
        }

        /// <summary>
        /// Threshold 7: six skills return the message and seven return null.
        /// </summary>
        public virtual string SkillCountCheck08()
        {
            if (this.skills == null || this.skills.Count < 7)
            {
                return "everyplay_enable";
            }
            return null;
        }

        public virtual string SkillCountCheck09()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "item_01_id";
            }
            return null;
        }

        public virtual string SkillCountCheck10()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "restart";
            }
            return null;
        }

        public virtual string SkillCountCheck11()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "asset";
            }
            return null;
        }

        public virtual string SkillCountCheck12()
        {
            if (this.skills == null || this.skills.Count < 5)
            {
                return "Display saveds not iplemantation on editor";
            }
            return null;
        }

        /// <summary>
        /// Fails below 4 entries; any list of 4 or more passes, including lists longer than 4.
        /// </summary>
        public virtual string SkillCountCheck13()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Список скилов должен содержать 4 эллемента";
            }
            return null;
        }

        public virtual string SkillCountCheck14()
        {
            if (this.skills == null || this.skills.Count < 5)
            {
                return "asset";
            }
            return null;
        }

        public virtual string SkillCountCheck15()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "win";
            }
            return null;
        }

        public virtual string SkillCountCheck16()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "CooldownUpdate";
            }
            return null;
        }

        public virtual string SkillCountCheck17()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "?setting";
            }
            return null;
        }

        public virtual string SkillCountCheck18()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "gui@new_weapon_alert";
            }
            return null;
        }

        /// <summary>
        /// The last check, with threshold 4 and the same null-first test.
        /// </summary>
        public virtual string SkillCountCheck19()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Колличество карточке должно быть > 0";
            }
            return null;
        }
    }
}
