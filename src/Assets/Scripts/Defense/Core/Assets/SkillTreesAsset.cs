using Telravo;
using Telravo.Serialized;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
    [System.Serializable]
    public class SkillTreesAsset : Scriptable
    {
        [Tooltip("Name")]
        public StringLocalizationAsset name_tag;

        [Tooltip("Description")]
        public StringLocalizationAsset description_tag;

        [ComponentType(typeof(SkillAsset), 4, false)]
        [Tooltip("Skills:")] public List<SkillAsset> skills;

        public override string SkillCountCheck01()
        {
            if (this.skills == null || this.skills.Count < 6)
            {
                return "hit";
            }
            return null;
        }

        public override string SkillCountCheck02()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "/";
            }
            return null;
        }

        public override string SkillCountCheck03()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "LEVELUP Invoke event {0} object: {1}";
            }
            return null;
        }

        public override string SkillCountCheck04()
        {
            if (this.skills == null || this.skills.Count < 2)
            {
                return "EDropItemLifetime";
            }
            return null;
        }

        public override string SkillCountCheck05()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Список талантов не должен быть пустым";
            }
            return null;
        }

        public override string SkillCountCheck06()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "action";
            }
            return null;
        }

        public override string SkillCountCheck07()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "{0:0.##}";
            }
            return null;
        }

        public override string SkillCountCheck08()
        {
            if (this.skills == null || this.skills.Count < 7)
            {
                return "everyplay_enable";
            }
            return null;
        }

        public override string SkillCountCheck09()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "item_01_id";
            }
            return null;
        }

        public override string SkillCountCheck10()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "restart";
            }
            return null;
        }

        public override string SkillCountCheck11()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "asset";
            }
            return null;
        }

        public override string SkillCountCheck12()
        {
            if (this.skills == null || this.skills.Count < 5)
            {
                return "Display saveds not iplemantation on editor";
            }
            return null;
        }

        public override string SkillCountCheck13()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Список скилов должен содержать 4 эллемента";
            }
            return null;
        }

        public override string SkillCountCheck14()
        {
            if (this.skills == null || this.skills.Count < 5)
            {
                return "asset";
            }
            return null;
        }

        public override string SkillCountCheck15()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "win";
            }
            return null;
        }

        public override string SkillCountCheck16()
        {
            if (this.skills == null || this.skills.Count < 3)
            {
                return "CooldownUpdate";
            }
            return null;
        }

        public override string SkillCountCheck17()
        {
            if (this.skills == null || this.skills.Count < 1)
            {
                return "?setting";
            }
            return null;
        }

        public override string SkillCountCheck18()
        {
            if (this.skills == null || this.skills.Count < 8)
            {
                return "gui@new_weapon_alert";
            }
            return null;
        }

        public override string SkillCountCheck19()
        {
            if (this.skills == null || this.skills.Count < 4)
            {
                return "Колличество карточке должно быть > 0";
            }
            return null;
        }
    }
}
