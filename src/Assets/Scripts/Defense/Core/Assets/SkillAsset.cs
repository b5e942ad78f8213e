/*
 * Holds the editor-set data for one hero skill on top of ActionAsset: localized upgrade text,
 * three icon sizes, the animator state name, and numeric price, mana cost, cooldown, targeting
 * flag and lifetime. The many parameterless string methods are independent validators. Each tests
 * skill_animation_name for null or empty, then icon160, icon190 and icon300 for null, in that
 * fixed order. Each returns the message tied to the first failure, or null when all four are set.
 * Because they stop at the first failure, one call reports at most one problem, so an asset
 * missing several parts surfaces them one fix at a time. Methods marked override replace the
 * ActionAsset version without calling base, and no method here reads descript_tag, price,
 * manacost, cooldown, target or lifetime.
 */
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    /// <summary>
    /// Serializable lets Unity save the public fields below with the asset; SkillTreesAsset keeps
    /// instances of this class in its skills list.
    /// </summary>
    [System.Serializable]
    public class SkillAsset : ActionAsset
    {
        /// <summary>
        /// Опсиание скила для обновления.
        /// </summary>
        [Tooltip("Skill Update " + "Desc" + "ript.")]
        public StringLocalizationAsset descript_tag;

        /// <summary>
        /// Иконка 160x160.
        /// </summary>
		[Tooltip("Icon")]
        public SpriteAsset icon160;

        /// <summary>
        /// Иконка 190x190.
        /// </summary>
		[Tooltip("Icon")]
        public SpriteAsset icon190;

        /// <summary>
        /// Иконка 300x300.
        /// </summary>
		[Tooltip("Icon")]
        public SpriteAsset icon300;

        /// <summary>
        /// Имя анимации в аниматоре героя.
        /// </summary>
        [Tooltip("Hero animation")]
        public string skill_animation_name;

        /// <summary>
        /// Прайс за  апгрейд скила.
        /// </summary>
        [Tooltip("Upgrade price")]
        public int price;

        /// <summary>
        /// Манакост скила.
        /// </summary>
        [Tooltip("Manacost")]
        public int manacost;

        /// <summary>
        /// Кулдаун скила.
        /// </summary>
        [Tooltip("Cooldown")]
        public int cooldown;

        /// <summary>
        /// Требувать целевого указания для скила.
        /// </summary>
        [Tooltip("Target skill")]
        public bool target;

        /// <summary>
        /// Время жизни скила.
        /// </summary>
        [Tooltip("Lifetime")]
        public float lifetime;

        /// <summary>
        /// Runs the shared four-step check. Unlike most of its siblings, its icon190 branch builds
        /// its message when called instead of returning a literal.
        /// </summary>
        public virtual string SkillValidationMessage01()
        {
            // IsNullOrEmpty rejects null and "" but accepts whitespace, so an animation name of "
            // " passes this first test in every validator and the icons are tested next.
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "CardShop";
            }
            if (this.icon160 == null)
            {
                return " - ";
            }
            // Reached only when the name is set and icon160 is assigned; icon300 is not looked at
            // if this branch returns.
            if (this.icon190 == null)
            {
                // DecryptLiteral turns the byte array into the returned string. It runs only on
                // this failure path, so an asset with its name and first two icons set and icon190
                // assigned never calls it.
                return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{
                164, 22, 0, 186, 201, 38, 175, 254, 105, 105, 29, 237, 118, 2, 9, 210, 154, 36, 95, 77, 184, 198, 117, 75, 9,
                132, 7, 104, 230, 139, 116, 121, 66, 254, 14, 237, 244, 71, 34, 105, 244, 93, 247, 71, 216, 134, 158, 10, 187,
                107, 98, 185, 149, 10, 102, 2, 13, 24, 3, 141, 41, 204, 10, 132, 158, 121, 139, 243, 218, 107, 222, 207, 107,
                53, 69, 204, 85, 229, 10, 88, 39, 204, 170, 188, 17, 111, 171, 29, 63, 200, 88, 237, 61, 115, 206, 207, 53, 103,
                221, 178, 190, 175, 139, 88, 165, 87, 58, 45, 105, 98, 123, 96, 247, 45, 112, 68, 29, 238, 164, 13, 7, 145, 72,
                60, 100, 217, 41, 36
                }, true);
            }
            if (this.icon300 == null)
            {
                return ".";
            }
            // Null is the pass result: the name is non-empty and all three icons are assigned.
            return null;
        }

        /// <summary>
        /// Example: name "attack", icon160 set, icon190 and icon300 both null. The first two tests
        /// pass and the icon190 branch returns, so the missing icon300 goes unreported until
        /// icon190 is fixed.
        /// </summary>
        public virtual string SkillValidationMessage02()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Progress";
            }
            if (this.icon160 == null)
            {
                return "parent";
            }
            if (this.icon190 == null)
            {
                return "betatest@studio.example";
            }
            if (this.icon300 == null)
            {
                return "Level Fale";
            }
            return null;
        }

        /// <summary>
        /// Runs the same four tests in the same order; only the message attached to each failure
        /// differs.
        /// </summary>
        public virtual string SkillValidationMessage03()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Префаб объекта должен быть назначен";
            }
            if (this.icon160 == null)
            {
                // The text carries {0} and {1} placeholders but is returned as is, since nothing
                // here formats it.
                return "{0:F0}:{1}";
            }
            if (this.icon190 == null)
            {
                return "Twohand_combo_3";
            }
            if (this.icon300 == null)
            {
                return "Таймер не может быть равен нулую";
            }
            return null;
        }

        /// <summary>
        /// Overrides the ActionAsset version and does not call base, so for a SkillAsset this
        /// method reports only on the name and the three icons.
        /// </summary>
        public override string ActionValidation06()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Префаб аватара для карты должен быть назначен";
            }
            if (this.icon160 == null)
            {
                return "scroll_target";
            }
            if (this.icon190 == null)
            {
                return "item_01_id";
            }
            if (this.icon300 == null)
            {
                return "{0:00}:";
            }
            return null;
        }

        /// <summary>
        /// Example: a fresh asset with every field unset fails at the first test and returns the
        /// animation-name message; the icons are only inspected once a name is entered.
        /// </summary>
        public virtual string SkillValidationMessage05()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Иконка дерева оружия должна быть назначена";
            }
            if (this.icon160 == null)
            {
                return "Generate" + " Lev" + "el ";
            }
            if (this.icon190 == null)
            {
                // The placeholders {0}, {2} and {1} are left unfilled here.
                return "[{0}-{2}] {1}";
            }
            if (this.icon300 == null)
            {
                return "load" + "ing@" + "authenticat" + "e";
            }
            return null;
        }

        /// <summary>
        /// An override with no base call; the four asset-field tests replace the parent's checks
        /// for this slot.
        /// </summary>
        public override string ActionValidation37()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                // All the pieces are constants, so the concatenation is a constant expression
                // yielding one fixed string, not one built on each call.
                return "Visible" + " p" + "oint не н" + "айде" + "н в объ" + "екте ";
            }
            if (this.icon160 == null)
            {
                return "loading" + "@" + "map";
            }
            if (this.icon190 == null)
            {
                return " (";
            }
            if (this.icon300 == null)
            {
                return "Search re" + "quest" + " er" + "ro" + "r ";
            }
            return null;
        }

        /// <summary>
        /// A virtual method that is not an override. A subclass can replace it, but as written its
        /// result hinges only on the animation name and the three icon references.
        /// </summary>
        public virtual string ActionValidation14()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "SO" + "C" + "IAL" + ": Unlock Ach" + "i" + "ev" + "ement ";
            }
            if (this.icon160 == null)
            {
                return "Mo" + "de: ";
            }
            if (this.icon190 == null)
            {
                return "М" + "иссии д" + "ости" + "жен" + "ия д" + "ол" + "жны бы" + "ть н" + "аз" + "начен" + "ны";
            }
            if (this.icon300 == null)
            {
                return "asset";
            }
            return null;
        }

        /// <summary>
        /// Fails on the first of name, icon160, icon190 and icon300 that is missing. With only
        /// icon300 missing, the three earlier tests pass and the last branch returns.
        /// </summary>
        public virtual string SkillValidationMessage08()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Load Game";
            }
            if (this.icon160 == null)
            {
                return "Логи" + "рова" + "ть шанс" + " д" + "роп" + "а в те" + "рми" + "нал - ";
            }
            if (this.icon190 == null)
            {
                return "G" + "UI/";
            }
            if (this.icon300 == null)
            {
                return "---Creat " + "Timer ";
            }
            return null;
        }

        /// <summary>
        /// None of the numeric fields matter here: a skill with price 0, manacost 0 and cooldown 0
        /// still returns null once the name and icons are set.
        /// </summary>
        public virtual string ActionValidation26()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "play";
            }
            if (this.icon160 == null)
            {
                return "Error" + " SNTP" + " Re" + "quest form" + "at ";
            }
            if (this.icon190 == null)
            {
                return "ass" + "et";
            }
            if (this.icon300 == null)
            {
                return "u" + "serna" + "me";
            }
            return null;
        }

        /// <summary>
        /// Its name-failure message is a single space.
        /// </summary>
        public virtual string ActionValidation23()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                // " " is non-null, so under the null-means-valid rule it still signals a failure
                // even though it looks blank when printed.
                return " ";
            }
            if (this.icon160 == null)
            {
                return "sk" + "ill" + "t" + "ree_b" + "as" + "e" + "_" + "id";
            }
            if (this.icon190 == null)
            {
                return "targ" + "et";
            }
            if (this.icon300 == null)
            {
                return "d" + "ay";
            }
            return null;
        }

        /// <summary>
        /// An override without a base call. Example: name set and icon160 null; the name test
        /// passes and the icon160 branch returns, whatever icon190 and icon300 hold.
        /// </summary>
        public override string ActionValidation02()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Test Action";
            }
            if (this.icon160 == null)
            {
                return "Symmetric " + "Pas" + "ive";
            }
            if (this.icon190 == null)
            {
                return "Пр" + "айс" + " обновл" + "ения к" + "арто" + "чек в м" + "аг" + "азине не" + " д" + "олжен б" + "ыть ра" + "вен" + " 0";
            }
            if (this.icon300 == null)
            {
                return "Включ" + "ить/Выкл" + "ючить " + "д" + "ебаг тайм" + "мене" + "д" + "жера";
            }
            return null;
        }

        /// <summary>
        /// Uses the same check order as its siblings, so the message that comes back tells the
        /// caller which of the four tests failed first.
        /// </summary>
        public virtual string SkillValidationMessage12()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Префа" + "б бэк" + "граун" + "да " + "у" + "ровня до" + "лжен бы" + "ть назнач" + "е" + "н";
            }
            if (this.icon160 == null)
            {
                return "s" + "croll_t" + "arget";
            }
            if (this.icon190 == null)
            {
                return " в DC" + "har" + "acret" + "Con" + "troller";
            }
            if (this.icon300 == null)
            {
                return "(s" + "ingle" + "to" + "n) ";
            }
            return null;
        }

        /// <summary>
        /// The target flag and lifetime are ignored: a targeted skill with lifetime 0 passes if the
        /// name and the three icons are present.
        /// </summary>
        public virtual string SkillValidationMessage13()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Один " + "из ГУИ" + " а" + "удио == nu" + "ll";
            }
            if (this.icon160 == null)
            {
                return "Pla" + "yload " + "Info";
            }
            if (this.icon190 == null)
            {
                return "Res" + "e" + "iv" + "e" + " Complete";
            }
            if (this.icon300 == null)
            {
                return "и" + "нд" + "ификатор п" + "окуп" + "ки д" + "олже" + "н бы" + "ть назн" + "а" + "чен";
            }
            return null;
        }

        /// <summary>
        /// An override that drops the base behaviour for this slot and reports only on the
        /// animation name and the icons.
        /// </summary>
        public override string ActionValidation10()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "target";
            }
            if (this.icon160 == null)
            {
                return "С" + "пис" + "ок н" + "агр" + "ад не " + "до" + "лжен б" + "ыть пуст" + "ым";
            }
            if (this.icon190 == null)
            {
                return "le" + "vel";
            }
            if (this.icon300 == null)
            {
                // Contains a {0} slot that is returned unfilled.
                return "О" + "бъект" + " имене" + "м {0} не и" + "ме" + "е" + "т комп" + "онен" + "та " + "R" + "ect" + "Transf" + "orm";
            }
            return null;
        }

        /// <summary>
        /// An override; like the others it stops at the first failure, so at most one of its four
        /// messages is returned per call.
        /// </summary>
        public override string ActionValidation43()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "H" + "P";
            }
            if (this.icon160 == null)
            {
                return "at" + "tack";
            }
            if (this.icon190 == null)
            {
                return "С" + "пи" + "сок " + "уровне" + "й не д" + "олжен бы" + "ть пу" + "сты" + "м";
            }
            if (this.icon300 == null)
            {
                return "Колли" + "чест" + "во ал" + "м" + "азов должн" + "о" + " бы" + "ть > 0 д" + "ля ассет" + "а не за р" + "екл" + "аму";
            }
            return null;
        }

        /// <summary>
        /// Its icon300 message is a single space, which is still non-null and so still a failure
        /// result.
        /// </summary>
        public virtual string SkillValidationMessage16()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Condi" + "ti" + "on";
            }
            if (this.icon160 == null)
            {
                return "С" + "пи" + "сок наг" + "ра" + "д не до" + "лжен бы" + "ть п" + "устым";
            }
            if (this.icon190 == null)
            {
                return "D" + "r" + "a" + "g";
            }
            if (this.icon300 == null)
            {
                return " ";
            }
            return null;
        }

        /// <summary>
        /// A non-override virtual with the shared four-step order; it passes as soon as all four
        /// fields are set.
        /// </summary>
        public virtual string ActionValidation08()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "timem" + "an" + "ag" + "er" + "info";
            }
            if (this.icon160 == null)
            {
                return "/";
            }
            if (this.icon190 == null)
            {
                return "offset";
            }
            if (this.icon300 == null)
            {
                return "Показ" + "ать " + "шанс д" + "ропа";
            }
            return null;
        }

        /// <summary>
        /// Example: name "cast" and every icon set except icon300. The last branch returns and the
        /// method never reaches its null.
        /// </summary>
        public virtual string ActionValidation41()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "tim" + "e";
            }
            if (this.icon160 == null)
            {
                return "Расх" + "о" + "д" + "ник" + "и т" + "уто" + "риа" + "ла до" + "лжны бы" + "ть назначены";
            }
            if (this.icon190 == null)
            {
                return "По" + "казать fp" + "s";
            }
            if (this.icon300 == null)
            {
                return "Таймер не м" + "о" + "жет быть р" + "авен н" + "улую";
            }
            return null;
        }

        /// <summary>
        /// Checks the name, then each icon size from smallest to largest, returning on the first
        /// missing one.
        /// </summary>
        public virtual string SkillValidationMessage19()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Preloade"+"r/";
            }
            if (this.icon160 == null)
            {
                return "s"+"t"+"ar"+"s";
            }
            if (this.icon190 == null)
            {
                return "U"+"n"+"i"+"t";
            }
            if (this.icon300 == null)
            {
                return "Контент "+ "от"+ "сутвия " + "подкл"+ "юче"+ "н"+"ия к интернету д"+"ол"+"жен"+" бы"+"ть "+ "назна"+ "чен";
            }
            return null;
        }

        /// <summary>
        /// An override with no base call; only the four asset-field tests decide its result.
        /// </summary>
        public override string ActionValidation17()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                // Begins with a carriage return and line feed, so printing it starts on a new
                // line.
                return "\r\n" + "V" + "ers" + "ion number: ";
            }
            if (this.icon160 == null)
            {
                return "Un"+"i"+"t"+" Collision";
            }
            if (this.icon190 == null)
            {
                return "HP"+" reg"+"e"+"n";
            }
            if (this.icon300 == null)
            {
                return "4";
            }
            return null;
        }

        /// <summary>
        /// Only reference presence is tested: any assigned SpriteAsset passes, whatever its
        /// contents.
        /// </summary>
        public virtual string SkillValidationMessage21()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "col"+"li"+"sio"+"nTy"+"p"+"e";
            }
            if (this.icon160 == null)
            {
                return "|";
            }
            if (this.icon190 == null)
            {
                return "Gena"+"ra"+"t"+"e"+ " ";
            }
            if (this.icon300 == null)
            {
                return "BegineMoveFor"+"w"+"ard";
            }
            return null;
        }

        /// <summary>
        /// Returns null once all four tests pass. descript_tag is never checked, so an unset
        /// description does not fail.
        /// </summary>
        public virtual string SkillValidationMessage22()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "?Emp"+"ty";
            }
            if (this.icon160 == null)
            {
                return "Tower";
            }
            if (this.icon190 == null)
            {
                return "Main"+"Me"+"nu";
            }
            if (this.icon300 == null)
            {
                return "Сп"+"и"+"сок уровней должен бы"+"ть на"+"зна"+"чен";
            }
            return null;
        }

        /// <summary>
        /// Its result depends on four fields only, so calling it twice on an unchanged asset gives
        /// the same answer.
        /// </summary>
        public virtual string ActionValidation15()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "t"+"ext";
            }
            if (this.icon160 == null)
            {
                return "Сп"+"исок м"+"иссий до"+"лж"+"е"+"н бы"+"ть назн"+"ачен";
            }
            if (this.icon190 == null)
            {
                return "GateIn"+"fo";
            }
            if (this.icon300 == null)
            {
                return "avatar_"+"ur"+"l";
            }
            return null;
        }

        public virtual string ActionValidation20()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                // Carries an unfilled {0} slot.
                return "Ba"+"ckgr"+"ound"+" M"+"u"+"te S"+"e"+"t {0}";
            }
            if (this.icon160 == null)
            {
                return "to_half";
            }
            if (this.icon190 == null)
            {
                return "p"+"lay"+"er";
            }
            if (this.icon300 == null)
            {
                return "_"+"U"+"pdate";
            }
            return null;
        }

        /// <summary>
        /// An override whose four messages name the field that failed, in the order of the tests:
        /// the empty animation name, then the missing 160, 190 and 300 icons.
        /// </summary>
        public override string ActionValidation18()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Имя"+" а"+"нимации скила не "+"должно быть"+" п"+"ус"+"тым.";
            }
            if (this.icon160 == null)
            {
                return "Ико"+"нка ск"+"ила "+"16"+"0 д"+"олжн"+"а"+" быть"+" назна"+"че"+"нна";
            }
            if (this.icon190 == null)
            {
                return "Ико"+"нка "+"скил"+"а 1"+"9"+"0 д"+"ол"+"жна бы"+"ть назначен"+"на";
            }
            if (this.icon300 == null)
            {
                return "Ико"+"н"+"ка"+" с"+"кила 3"+"00 д"+"олж"+"на"+" бы"+"ть на"+"зн"+"ач"+"ен"+"на";
            }
            return null;
        }

        /// <summary>
        /// Example: name "slash" with all icons null; only the icon160 branch is reached, and its
        /// message is returned.
        /// </summary>
        public virtual string SkillValidationMessage26()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "U"+"n"+"i"+"t";
            }
            if (this.icon160 == null)
            {
                return "Shell";
            }
            if (this.icon190 == null)
            {
                return "gui@new_i"+"t"+"e"+"m_al"+"e"+"r"+"t";
            }
            if (this.icon300 == null)
            {
                return "spri"+"te";
            }
            return null;
        }

        /// <summary>
        /// Its icon300 failure message comes from DecryptLiteral on the byte array. That call
        /// happens only when the first three tests pass and icon300 is null.
        /// </summary>
        public virtual string SkillValidationMessage27()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return ".";
            }
            if (this.icon160 == null)
            {
                return "/";
            }
            if (this.icon190 == null)
            {
                return "Comp"+"l"+"e"+"te";
            }
            if (this.icon300 == null)
            {
                return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{
                163, 12, 138, 111, 38, 251, 17, 102, 253, 54, 225, 14, 45, 38, 246, 116, 137, 89, 253, 13, 198, 228, 192, 156,
                231, 245, 10, 225, 231, 158, 40, 51, 87, 67, 254, 127, 179, 191, 164, 183, 6, 0, 16, 80, 146, 181, 187, 134,
                64, 219, 249, 170, 252, 163, 81, 199, 207, 85, 40, 60, 80, 76, 26, 219, 29, 6, 99, 230, 203, 114, 115, 62, 130,
                96, 243, 146, 222, 184, 8, 51, 95, 186, 254, 87, 222, 133, 9, 176, 71, 37, 26, 244, 74, 5, 63, 228, 187, 55,
                209, 85, 74, 168, 108, 98, 193, 6, 52, 39, 175, 222, 1, 226, 11, 164, 36, 31, 146, 251, 206, 198, 28, 138, 72,
                205, 82, 233, 44, 36
                }, true);
            }
            return null;
        }

        /// <summary>
        /// A name failure returns just a line break, which is non-null and therefore a failure
        /// result.
        /// </summary>
        public virtual string SkillValidationMessage28()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "\r\n";
            }
            if (this.icon160 == null)
            {
                return "Иконка дл"+"я иг"+"ры дол"+"жна"+" бы"+"ть на"+"з"+"на"+"чен"+"на";
            }
            if (this.icon190 == null)
            {
                return "B"+"roa"+"dcast";
            }
            if (this.icon300 == null)
            {
                return "HeroGUIAmuletIndex";
            }
            return null;
        }

        /// <summary>
        /// An override without a base call; its icon190 message is a single space.
        /// </summary>
        public override string ActionValidation16()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "T"+"ower";
            }
            if (this.icon160 == null)
            {
                return "Add reward v"+"i"+"d"+"e"+"o li"+"stener";
            }
            if (this.icon190 == null)
            {
                return " ";
            }
            if (this.icon300 == null)
            {
                return "refe"+"r"+"en"+"ceMech"+"ani"+"c";
            }
            return null;
        }

        /// <summary>
        /// The icon300 failure returns a single space, which is non-null and still counts as a
        /// failure.
        /// </summary>
        public virtual string SkillValidationMessage30()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "ref"+"ere"+"nce";
            }
            if (this.icon160 == null)
            {
                return "Symme"+"tr"+"ic Activ"+"e";
            }
            if (this.icon190 == null)
            {
                return "HP";
            }
            if (this.icon300 == null)
            {
                return " ";
            }
            return null;
        }

        /// <summary>
        /// Uses the same tests and order as the rest of the class; only the text of each failure
        /// differs.
        /// </summary>
        public virtual string ActionValidation29()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "u"+"ser";
            }
            if (this.icon160 == null)
            {
                return "cheetah";
            }
            if (this.icon190 == null)
            {
                return "Префа"+"б"+" бэк"+"гр"+"ау"+"нда у"+"ров"+"ня"+" должен"+" быт"+"ь назна"+"чен";
            }
            if (this.icon300 == null)
            {
                return "Che"+"st O"+"pe"+"ned";
            }
            return null;
        }

        /// <summary>
        /// Returns on the first failure: for a name set to "", the first branch returns even if
        /// every icon is assigned.
        /// </summary>
        public virtual string SkillValidationMessage32()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "acti"+"o"+"n";
            }
            if (this.icon160 == null)
            {
                return "_";
            }
            if (this.icon190 == null)
            {
                return "ta"+"rget";
            }
            if (this.icon300 == null)
            {
                return "gu"+"i"+"@ne"+"w_"+"item"+"_aler"+"t";
            }
            return null;
        }

        /// <summary>
        /// A null name and a "" name both fail at the first test and give the same message.
        /// </summary>
        public virtual string SkillValidationMessage33()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "D"+"m";
            }
            if (this.icon160 == null)
            {
                return "B"+"egine"+"D"+"efen"+"se";
            }
            if (this.icon190 == null)
            {
                return "С"+"пи"+"сок н"+"агр"+"ад н"+"е до"+"лжен б"+"ыть"+" пустым";
            }
            if (this.icon300 == null)
            {
                return "Bro"+"a"+"dc"+"as"+"t";
            }
            return null;
        }

        public virtual string SkillValidationMessage34()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "i"+"t"+"e"+"m"+"_0"+"1"+"_"+"i"+"d";
            }
            if (this.icon160 == null)
            {
                // The icon160 message holds a {0} slot that is left unfilled.
                return "XML {0} "+"has"+" b"+"een s"+"uc"+"ces"+"s"+"fu"+"lly"+" lo"+"d"+"ed.";
            }
            if (this.icon190 == null)
            {
                return "loa"+"din"+"g"+"@r"+"e"+"so"+"ur"+"ces";
            }
            if (this.icon300 == null)
            {
                return "Катего"+"рии ачивок должн"+"ы"+" быт"+"ь наз"+"нач"+"ен"+"ны";
            }
            return null;
        }

        public virtual string SkillValidationMessage35()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                // The name-failure message is a bare {0}{1}{2} pattern, returned unformatted.
                return "{"+"0}{1}"+"{2}";
            }
            if (this.icon160 == null)
            {
                return "co"+"lli"+"sio"+"n"+"Typ"+"e";
            }
            if (this.icon190 == null)
            {
                return "att"+"ack";
            }
            if (this.icon300 == null)
            {
                return "Enable";
            }
            return null;
        }

        /// <summary>
        /// Follows the class-wide order, so fixing the reported field and calling again moves on to
        /// the next test.
        /// </summary>
        public virtual string ActionValidation40()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Cano"+"v"+"a"+"s";
            }
            if (this.icon160 == null)
            {
                return "Onehand"+"_co"+"mbo"+"_1";
            }
            if (this.icon190 == null)
            {
                return "a"+"ppe"+"a"+"r";
            }
            if (this.icon300 == null)
            {
                return "aud"+"io";
            }
            return null;
        }

        /// <summary>
        /// Example: name set, icon160 set and icon190 null; the third branch returns, so icon300 is
        /// not examined.
        /// </summary>
        public virtual string ActionValidation22()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "G"+"UI@"+"w"+"eap"+"on_p"+"rop"+"s_"+"du"+"rabi"+"l"+"ity";
            }
            if (this.icon160 == null)
            {
                return "loa"+"di"+"ng@"+"sa"+"v"+"e";
            }
            if (this.icon190 == null)
            {
                return "Пока"+"зыва"+"е"+"т спис"+"ок в"+"сех"+" от"+"ложе"+"нны"+"х с"+"о"+"б"+"ыти"+"й";
            }
            if (this.icon300 == null)
            {
                return "Auto"+"At"+"tac"+"k"+"Enu"+"m"+"era"+"tor";
            }
            return null;
        }

        /// <summary>
        /// An override that replaces the ActionAsset result for this slot with the four asset-field
        /// tests, without calling base.
        /// </summary>
        public override string ActionValidation42()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "Список наград не должен быть пустым";
            }
            if (this.icon160 == null)
            {
                return "Ma"+"p/";
            }
            if (this.icon190 == null)
            {
                return "P"+"uchase"+"d"+" Prod"+"uct";
            }
            if (this.icon300 == null)
            {
                return "v"+"oic"+"e_m"+"u"+"te";
            }
            return null;
        }

        /// <summary>
        /// The last of the validators, running the same four tests in the same order and returning
        /// null when all pass.
        /// </summary>
        public override string ActionValidation39()
        {
            if (string.IsNullOrEmpty(this.skill_animation_name))
            {
                return "B"+"rav"+"iu"+"m re"+"port"+" "+"v.";
            }
            if (this.icon160 == null)
            {
                return "/";
            }
            if (this.icon190 == null)
            {
                return "Ba"+"ckgro"+"un"+"d"+" Mut"+"e S"+"e"+"t {0}";
            }
            if (this.icon300 == null)
            {
                return "ya"+"n"+"de"+"x";
            }
            return null;
        }

    }
}
