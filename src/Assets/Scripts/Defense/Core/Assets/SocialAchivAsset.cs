/*
 * Describes one social achievement: the missions that make it up, plus separate identifier strings
 * for iOS and Android. Each of the thirty-three check methods applies the same test, whether
 * missions is null or empty. Each returns its own fixed message on failure or null otherwise, so
 * they differ only in their text. No check looks at ios_id or android_id, so empty platform IDs
 * pass.
 */
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{

	[System.Serializable]
    public class SocialAchivAsset : Scriptable
    {
        /// <summary>
        /// A null or empty list fails every check below, and any list with at least one element
        /// passes them all.
        /// </summary>
        [Tooltip ( "Missions" )]
        [ComponentType(typeof(MissionAsset), 2147483647, false)]
        public List < MissionAsset > missions;

        /// <summary>
        /// Neither this nor android_id is read by any method in this class.
        /// </summary>
        [Tooltip ( "IOS ID" )]
        public string ios_id;

        [Tooltip ( "Android ID" )]
        public string android_id;

        public virtual string MissionsCheck01()
        {
            // missions == null is tested first and || short-circuits, so Count is not read on
            // null. Example: an empty list, with Count 0, fails; a list of one mission passes.
            if ( missions == null || missions.Count == 0 )
            {
                return "Объект именем {0} не реализует интерфейс IPointClickHandler";
            }
            return null;
        }

        public virtual string MissionsCheck02()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "hit";
            }
            return null;
        }

        public virtual string MissionsCheck03()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Prefab эффекта должен быть назначен";
            }
            return null;
        }

        public virtual string MissionsCheck04()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Graf не должен быть пустым";
            }
            return null;
        }

        public virtual string MissionsCheck05()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Вейв должен быть назначен в игру";
            }
            return null;
        }

        public virtual string MissionsCheck06()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Onehand_combo_3";
            }
            return null;
        }

        public virtual string MissionsCheck07()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Returns the same text as MissionsCheck09, so those two can't be told apart by
                // their result.
                return "target";
            }
            return null;
        }

        public virtual string MissionsCheck08()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "move_backward";
            }
            return null;
        }

        public virtual string MissionsCheck09()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "target";
            }
            return null;
        }

        public virtual string MissionsCheck10()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Миссии достижения должны быть назначенны";
            }
            return null;
        }

        public virtual string MissionsCheck11()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Returns the same text as MissionsCheck20.
                return "bg_mute";
            }
            return null;
        }

        public virtual string MissionsCheck12()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Holds {0} and {1} slots, which are returned unfilled since nothing here formats
                // the text.
                return "Индекс у поля {0} найден, хотя распознать его не удалось. Значение индекса - {1}";
            }
            return null;
        }

        public virtual string MissionsCheck13()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "help";
            }
            return null;
        }

        public virtual string MissionsCheck14()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "++++ Monster Hit Back ++++";
            }
            return null;
        }

        public virtual string MissionsCheck15()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "cheetah";
            }
            return null;
        }

        public virtual string MissionsCheck16()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "parent";
            }
            return null;
        }

        public virtual string MissionsCheck17()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "-";
            }
            return null;
        }

        public virtual string MissionsCheck18()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Unspecified";
            }
            return null;
        }

        public virtual string MissionsCheck19()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Колличество карточек в награде должно быть > 0";
            }
            return null;
        }

        public virtual string MissionsCheck20()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "bg_mute";
            }
            return null;
        }

        public virtual string MissionsCheck21()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Returns the same text as MissionsCheck30.
                return "offset";
            }
            return null;
        }

        public virtual string MissionsCheck22()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Leap Indicator: ";
            }
            return null;
        }

        public virtual string MissionsCheck23()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "SOCIAL: Post {0} score to {1} leaderboard";
            }
            return null;
        }

        public virtual string MissionsCheck24()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Starts with a line break, so printing it begins on a new line.
                return "\r\nLocal Clock Offset: ";
            }
            return null;
        }

        public virtual string MissionsCheck25()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "00000000-0000-0000-0000-000000000000";
            }
            return null;
        }

        public virtual string MissionsCheck26()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Сумарное количество масок на оружие не должно быть более 4-х";
            }
            return null;
        }

        public virtual string MissionsCheck27()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "talent is null ";
            }
            return null;
        }

        public virtual string MissionsCheck28()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Список деревьев оружия должен быть назначен";
            }
            return null;
        }

        public virtual string MissionsCheck29()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // DecryptLiteral turns the byte array into the returned string, and it runs only
                // when the list is null or empty.
                return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{
                4, 54, 236, 116, 80, 142, 155, 183, 251, 103, 51, 128, 34, 96, 79, 134, 208, 1, 44, 177, 38, 155, 7, 206,
                12, 211, 135, 228, 124, 49, 103, 125, 12, 55, 62, 99, 119, 249, 237, 124, 224, 184, 161, 121, 34, 154, 253,
                38, 106, 213, 217, 35, 201, 105, 210, 127, 233, 252, 125, 222, 184, 28, 236, 86, 120, 59, 247, 15, 50, 28,
                120, 126, 175, 55, 234, 230, 83, 150, 5, 242, 247, 32, 75, 1, 162, 43, 157, 69, 36, 35, 71, 209, 196, 240,
                92, 109, 146, 255, 212, 63, 61, 236, 40, 130, 59, 118, 41, 31, 193, 185, 122, 222, 20, 106, 86, 13, 147,
                251, 187, 165, 45, 165, 171, 48, 34, 129, 78, 58
                }, true);
            }
            return null;
        }

        public virtual string MissionsCheck30()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "offset";
            }
            return null;
        }

        public virtual string MissionsCheck31()
        {
            if ( missions == null || missions.Count == 0 )
            {
                return "Dm";
            }
            return null;
        }

        public virtual string MissionsCheck32()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // Returns this fixed message for a null or empty list and null otherwise, like
                // every other check in the class.
                return "Один из аудиоассетов == null";
            }
            return null;
        }

        public virtual string MissionsCheck33()
        {
            if ( missions == null || missions.Count == 0 )
            {
                // The last check; it passes with one or more missions even if those entries are
                // null, since only Count is tested.
                return "GraphicsDeviceName ";
            }
            return null;
        }

    }

}
