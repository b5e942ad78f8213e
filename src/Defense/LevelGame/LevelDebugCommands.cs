/*
 * Runs a timed counter for a debug console and exposes console commands that read it or flip a
 * shared debug flag. The constructor stores its timing values and starts a coroutine on the
 * PlayerController singleton. That coroutine waits startDelay, then launches a second coroutine
 * that adds step to accumulated once per interval. The constructor also registers the instance as
 * a console handler. Every command handler acts only when called with exactly one argument equal
 * to commandKey, and StopRoutines undoes the constructor by stopping both coroutines on the same
 * singleton and removing the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Defense.LevelGame
{
	/// <summary>
	/// An instance is live from construction, with no separate start call. Only StopRoutines,
	/// reached through any ResetRoutines method, ends its timers and its console registration.
	/// </summary>
	public class LevelDebugCommands : Telravo.RuntimeConsole.IRuntimeConsoleHandler
	{
		/// <summary>
		/// startDelay and interval go to the wait objects the coroutines yield, step is the amount
		/// added per tick, and commandKey is the single argument every handler requires. Example:
		/// with startDelay 2, interval 0.5 and step 0.5, accumulated becomes 0.5 after the delay
		/// plus one interval, then 1 after another interval, and keeps growing by 0.5 per interval
		/// until stopped.
		/// </summary>
		public LevelDebugCommands(string commandKey, float startDelay, float interval, float step)
		{
			this.startDelay = startDelay;
			this.interval = interval;
			this.step = step;
			this.commandKey = commandKey;
			// The enumerator is kept in a field because StopRoutines must pass this same object to
			// StopCoroutine. Creating it runs none of the iterator's code yet.
			this.delayRoutine = this.DelayThenStart();
			// Unity runs a started coroutine up to its first yield at once, so the delay wait
			// begins inside this constructor. The singleton's component, not this object, drives
			// the routine from then on.
			Telravo.Singleton<PlayerController>.Instance2.StartCoroutine(this.delayRoutine);
			// Registration comes after all fields are set, so console calls reaching the handlers
			// see a valid commandKey. Each constructed instance registers separately, while
			// debugEnabled stays shared between them.
			Telravo.RuntimeConsole.ConsoleController.Handlers.Add(this);
		}

		/// <summary>
		/// Builds a fresh list on every call, so the second description reflects debugEnabled only
		/// as it was at that moment. The bool is concatenated as True or False and is negated here:
		/// with debugEnabled false, the description ends in "- True".
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> GetCommands()
		{
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("dropchance", "Показать шанс дропа", new Action<string[]>(this.ShowDropChance), new string[]
				{
					"[choose:drop or soul]"
				}),
				new Telravo.RuntimeConsole.ConsoleCommand("debugDropChance", "Логировать шанс дропа в терминал - " + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.ToggleDropChanceLog), new string[0])
			};
		}

		/// <summary>
		/// Same shape as GetCommands: one command with a single fixed argument string, and one
		/// whose description appends the flag. Comparing debugEnabled with a true flag yields
		/// debugEnabled itself, so the appended text is the current value, not its inverse.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands01()
		{
			bool flag = true;
			string[] firstArgs = new string[1];
			firstArgs[0] = "3";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Mask Actoin", "EveryplaySettings", new Action<string[]>(this.IgnoreKey01), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("Иконка инфографики должна быть назначена", "skill" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.RefreshDebug01), new string[0])
			};
		}

		/// <summary>
		/// The second command passes new string[1], an array holding one null entry, rather than an
		/// empty array. Either array goes straight to the ConsoleCommand constructor.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands02()
		{
			bool flag = true;
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Close", "Chest", new Action<string[]>(this.IgnoreKey01), new string[]
				{
					"SystemMemorySize "
				}),
				new Telravo.RuntimeConsole.ConsoleCommand("NotEquipmentItems", "username" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.ToggleDebug01), new string[1])
			};
		}

		/// <summary>
		/// The second command's name comes from a call rather than a literal. Its handler,
		/// ToggleDebug02, flips debugEnabled like the other toggles.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands03()
		{
			bool flag = true;
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Генератор бесплатного сундука должен быть назначен", "Миссии достижения должны быть назначенны", new Action<string[]>(this.IgnoreKey02), new string[]
				{
					" не имеет компонента Механики"
				}),
				new Telravo.RuntimeConsole.ConsoleCommand(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
				{
					82, 245, 90, 101, 99, 205, 8, 96, 173, 174, 244, 63, 26, 40, 48, 202,
					144, 98, 100, 227, 210, 214, 150, 203, 120, 45, 163, 238, 8, 65, 86, 196,
					102, 50, 85, 151, 163, 79, 100, 186, 137, 245, 185, 73, 119, 51, 234, 29,
					182, 186, 32, 93, 236, 186, 70, 254, 93, 173, 59, 245, 12, 23, 154, 79,
					113, 232, 51, 248, 67, 161, 53, 236, 84, 229, 178, 235, 186, 182, 197, 77,
					220, 115, 63, 225, 117, 193, 126, 118, 110, 43, 192, 29, 130, 147, 57, 84,
					69, 254, 74, 176, 176, 126, 195, 21, 186, 6, 141, 169, 107, 27, 69, 10,
					209, 229, 132, 249, 116, 183, 237, 207, 211, 111, 40, 134, 225, 113, 8, 38
				}, true), "++++ Monster Hit Back ++++" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.ToggleDebug02), new string[1])
			};
		}

		/// <summary>
		/// The description appends !debugEnabled, so it shows the opposite of the current flag,
		/// while its handler RefreshDebug02 writes the flag back unchanged.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands04()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "EndMove";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("skill", "... Wave Start ....", new Action<string[]>(this.IgnoreKey03), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("Расходники туториала должны быть назначены", "Load Map " + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug02), new string[1])
			};
		}

		/// <summary>
		/// The description contains format placeholders, but it is only concatenated with the flag
		/// and never formatted here, so the braces stay in the text as written.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands05()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "asset";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("OperatingSystem ", "Показывает список всех отложенных событий", new Action<string[]>(this.IgnoreKey04), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("BegineSkill", "Индекс параметра {0} = {1}. Хотя объект {2} имеет в списке {3} значения. Индекс выходит за рамки массива" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug03), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands06()
		{
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("loading@map", "&Attachment=", new Action<string[]>(this.IgnoreKey05), new string[]
				{
					"иконка должна быть назначенна"
				}),
				new Telravo.RuntimeConsole.ConsoleCommand("stars", "Add reward video listener" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug04), new string[1])
			};
		}

		/// <summary>
		/// The second command is bound to ToggleDebug03, so matching it with commandKey flips the
		/// static flag.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands07()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "/";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Level Fale", "Damage object: P:", new Action<string[]>(this.IgnoreKey02), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("asset", "Список наград не должен быть пустым" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.ToggleDebug03), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands08()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "stars";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Update Rade Energy ", "BegineAutoAttack", new Action<string[]>(this.IgnoreKey03), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("Hero", "SNTP: SocketException: " + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.ToggleDebug04), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands09()
		{
			bool flag = true;
			string[] firstArgs = new string[1];
			firstArgs[0] = "EndMove";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("username", "Update", new Action<string[]>(this.IgnoreKey03), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("&Attachment=", "text" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.RefreshDebug05), new string[1])
			};
		}

		/// <summary>
		/// The second command reuses ToggleDropChanceLog, the same handler as debugDropChance in
		/// GetCommands, so both flip the one static flag.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands10()
		{
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("\\[(.*?)\\]", "Не найден Флаг ", new Action<string[]>(this.IgnoreKey06), new string[]
				{
					"array"
				}),
				new Telravo.RuntimeConsole.ConsoleCommand("Joy", "Список героев не должен быть пустым" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.ToggleDropChanceLog), new string[0])
			};
		}

		/// <summary>
		/// The description shows the inverted flag; the handler RefreshDebug06 leaves the flag as
		/// it is.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands11()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "target";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("stop", "EndMove", new Action<string[]>(this.IgnoreKey07), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("GUI/", "список сломанного оружия не должен быть пустым" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug06), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands12()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "Объект именем {0} не имеет компонента RectTransform";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Контент уведомления о недостаточном колличестве алмазов должен быть назначен", "asset", new Action<string[]>(this.IgnoreKey08), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("DiamondMonitor", "EndAutoAttack" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug07), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands13()
		{
			bool flag = true;
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand(" - ", "MP", new Action<string[]>(this.IgnoreKey05), new string[]
				{
					"Список деревьев оружия должен быть назначен"
				}),
				new Telravo.RuntimeConsole.ConsoleCommand("loading@first_launch", "Complete" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.RefreshDebug05), new string[1])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands14()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "FX";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("Руны должны быть назначены в игру", "\r\n", new Action<string[]>(this.IgnoreKey09), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("gui@talent_max_btn", "Список миров не должен быть пустым" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.RefreshDebug03), new string[1])
			};
		}

		/// <summary>
		/// The first command's name is computed by a call and stored in name before the list is
		/// created. The second command uses RefreshDebug01, the same handler as in BuildCommands01.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands15()
		{
			bool flag = true;
			string name = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
			{
				42, 99, 20, 154, 50, 84, 144, 185, 49, 36, 66, 108, 49, 71, 76, 8,
				251, 206, 243, 141, 0, 130, 153, 158, 236, 134, 204, 43, 236, 136, 46, 29,
				2, 216, 126, 198, 196, 169, 151, 131, 149, 249, 183, 41, 90, 33, 45, 101,
				208, 23, 72, 155, 25, 33, 77, 173, 111, 73, 30, 90, 12, 105, 250, 7,
				145, 127, 175, 130, 90, 48, 159, 67, 43, 214, 254, 238, 80, 167, 163, 167,
				116, 19, 228, 152, 246, 94, 118, 233, 23, 251, 108, 173, 15, 23, 123, 197,
				44, 83, 158, 106, 146, 40, 121, 14, 222, 221, 227, 174, 132, 106, 7, 204,
				180, 204, 197, 133, 4, 202, 143, 255, 58, 14, 55, 85, 47, 227, 32, 222
			}, true);
			string[] firstArgs = new string[1];
			firstArgs[0] = "attack";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand(name, "Skin_0", new Action<string[]>(this.IgnoreKey02), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("loading@first_launch", "[{0}-{2}] {1}" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.RefreshDebug01), new string[1])
			};
		}

		/// <summary>
		/// ToggleDebug05 is the only handler wired from this list that alters debugEnabled.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands16()
		{
			bool flag = true;
			string[] firstArgs = new string[1];
			firstArgs[0] = "asset";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("On reward video closed handler", "Error to connect Telravo SNTP ", new Action<string[]>(this.IgnoreKey10), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("SystemLanguage", "Amulet" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.ToggleDebug05), new string[0])
			};
		}

		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands17()
		{
			bool flag = true;
			string[] firstArgs = new string[1];
			firstArgs[0] = "Weapon";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("\r\nPrecision: ", "Onehand_combo_1", new Action<string[]>(this.IgnoreKey05), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("HP regen", "Список middle скилл три должен быть назначен" + (LevelDebugCommands.debugEnabled == flag), new Action<string[]>(this.RefreshDebug04), new string[0])
			};
		}

		/// <summary>
		/// ToggleDebug04 is also bound in BuildCommands08, so both entries flip the same static
		/// flag.
		/// </summary>
		public List<Telravo.RuntimeConsole.ConsoleCommand> BuildCommands18()
		{
			string[] firstArgs = new string[1];
			firstArgs[0] = "Background Mute Set {0}";
			return new List<Telravo.RuntimeConsole.ConsoleCommand>
			{
				new Telravo.RuntimeConsole.ConsoleCommand("tester@studio.example", "feedback_attachment.png", new Action<string[]>(this.IgnoreKey02), firstArgs),
				new Telravo.RuntimeConsole.ConsoleCommand("Symmetric Pasive", "chest" + !LevelDebugCommands.debugEnabled, new Action<string[]>(this.ToggleDebug04), new string[0])
			};
		}

		/// <summary>
		/// Logs through Unity's Debug.Log with the float in its default text form. Example: with
		/// step 0.5 and four ticks, it prints the key followed by " chance: 2". A null args array
		/// throws on args.Length. Any other argument count, or a different string, is ignored
		/// without output.
		/// </summary>
		private void ShowDropChance(string[] args)
		{
			// String == compares contents ordinally, so the match is case-sensitive: "Drop" does
			// not match a key of "drop".
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				UnityEngine.Debug.Log(this.commandKey + " chance: " + this.accumulated);
			}
		}

		private void ToggleDropChanceLog(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				// debugEnabled is static, so this flip affects every instance and every command
				// list built afterwards. Two matched calls return the flag to where it started.
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		/// <summary>
		/// Uses the same single-argument, commandKey-only guard as the other handlers, but the
		/// matched branch has no statements, so this command changes no state whatever arguments it
		/// gets.
		/// </summary>
		private void IgnoreKey01(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey02(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey03(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey04(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey05(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey06(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey07(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey08(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey09(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		private void IgnoreKey10(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
			}
		}

		/// <summary>
		/// ToggleDebug01 through ToggleDebug05 and ToggleDropChanceLog all perform this identical
		/// guarded flip.
		/// </summary>
		private void ToggleDebug01(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		private void ToggleDebug02(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		private void ToggleDebug03(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		private void ToggleDebug04(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		private void ToggleDebug05(string[] args)
		{
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = !LevelDebugCommands.debugEnabled;
			}
		}

		private void RefreshDebug01(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				// Comparing debugEnabled with true yields debugEnabled itself, so this writes back
				// the value it already had: false stays false and true stays true. RefreshDebug01
				// through RefreshDebug07 share this body.
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug02(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug03(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug04(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug05(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug06(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		private void RefreshDebug07(string[] args)
		{
			bool flag = true;
			if (args.Length == 1 && args[0] == this.commandKey)
			{
				LevelDebugCommands.debugEnabled = (LevelDebugCommands.debugEnabled == flag);
			}
		}

		/// <summary>
		/// Returns the running total built by Accumulate. It starts at 0 and changes by step each
		/// interval while that coroutine runs. StopRoutines leaves it at its last value.
		/// GetAccumulated01 through GetAccumulated22 all read this same field.
		/// </summary>
		public float GetAccumulated01()
		{
			return this.accumulated;
		}

		public float GetAccumulated02()
		{
			return this.accumulated;
		}

		public float GetAccumulated03()
		{
			return this.accumulated;
		}

		public float GetAccumulated04()
		{
			return this.accumulated;
		}

		public float GetAccumulated05()
		{
			return this.accumulated;
		}

		public float GetAccumulated06()
		{
			return this.accumulated;
		}

		public float GetAccumulated07()
		{
			return this.accumulated;
		}

		public float GetAccumulated08()
		{
			return this.accumulated;
		}

		public float GetAccumulated09()
		{
			return this.accumulated;
		}

		public float GetAccumulated10()
		{
			return this.accumulated;
		}

		public float GetAccumulated11()
		{
			return this.accumulated;
		}

		public float GetAccumulated12()
		{
			return this.accumulated;
		}

		public float GetAccumulated13()
		{
			return this.accumulated;
		}

		public float GetAccumulated14()
		{
			return this.accumulated;
		}

		public float GetAccumulated15()
		{
			return this.accumulated;
		}

		public float GetAccumulated16()
		{
			return this.accumulated;
		}

		public float GetAccumulated17()
		{
			return this.accumulated;
		}

		public float GetAccumulated18()
		{
			return this.accumulated;
		}

		public float GetAccumulated19()
		{
			return this.accumulated;
		}

		public float GetAccumulated20()
		{
			return this.accumulated;
		}

		public float GetAccumulated21()
		{
			return this.accumulated;
		}

		public float GetAccumulated22()
		{
			return this.accumulated;
		}

		/// <summary>
		/// Each ResetRoutines method only calls StopRoutines. A second call skips both
		/// StopCoroutine calls because the fields are already null, but it still asks Handlers to
		/// remove this instance.
		/// </summary>
		public void ResetRoutines01()
		{
			this.StopRoutines();
		}

		public void ResetRoutines02()
		{
			this.StopRoutines();
		}

		public void ResetRoutines03()
		{
			this.StopRoutines();
		}

		public void ResetRoutines04()
		{
			this.StopRoutines();
		}

		public void ResetRoutines05()
		{
			this.StopRoutines();
		}

		public void ResetRoutines06()
		{
			this.StopRoutines();
		}

		public void ResetRoutines07()
		{
			this.StopRoutines();
		}

		public void ResetRoutines08()
		{
			this.StopRoutines();
		}

		public void ResetRoutines09()
		{
			this.StopRoutines();
		}

		public void ResetRoutines10()
		{
			this.StopRoutines();
		}

		public void ResetRoutines11()
		{
			this.StopRoutines();
		}

		public void ResetRoutines12()
		{
			this.StopRoutines();
		}

		public void ResetRoutines13()
		{
			this.StopRoutines();
		}

		public void ResetRoutines14()
		{
			this.StopRoutines();
		}

		public void ResetRoutines15()
		{
			this.StopRoutines();
		}

		public void ResetRoutines16()
		{
			this.StopRoutines();
		}

		public void ResetRoutines17()
		{
			this.StopRoutines();
		}

		public void ResetRoutines18()
		{
			this.StopRoutines();
		}

		public void ResetRoutines19()
		{
			this.StopRoutines();
		}

		public void ResetRoutines20()
		{
			this.StopRoutines();
		}

		public void ResetRoutines21()
		{
			this.StopRoutines();
		}

		/// <summary>
		/// Both coroutines were started on Instance2, so they are stopped through that same
		/// component. Unity's StopCoroutine with an IEnumerator acts on a routine started with that
		/// enumerator on that component.
		/// </summary>
		private void StopRoutines()
		{
			// delayRoutine becomes null only inside this method, so the first stop always reaches
			// StopCoroutine here, even if the delay has already finished.
			if (this.delayRoutine != null)
			{
				Telravo.Singleton<PlayerController>.Instance2.StopCoroutine(this.delayRoutine);
			}
			// accumulateRoutine is still null if the stop comes before the delay ends. Stopping
			// the delay routine then also keeps Accumulate from ever starting, since only the
			// delay iterator's second step creates it.
			if (this.accumulateRoutine != null)
			{
				Telravo.Singleton<PlayerController>.Instance2.StopCoroutine(this.accumulateRoutine);
			}
			// Nulling both fields is what makes repeated calls skip the stops. accumulated is not
			// reset, so the getters keep returning the last total.
			this.delayRoutine = (this.accumulateRoutine = null);
			// Drops this instance from console dispatch. A later constructor call registers a new
			// instance instead of reviving this one.
			Telravo.RuntimeConsole.ConsoleController.Handlers.Remove(this);
		}

		[DebuggerHidden]
		private IEnumerator DelayThenStart()
		{
			// Returns an iterator bound to this instance without running anything. Its steps
			// execute only when the coroutine runner calls MoveNext.
			LevelDebugCommands.DelayThenStartIterator iterator = new LevelDebugCommands.DelayThenStartIterator();
			// The iterator reads startDelay and assigns accumulateRoutine through owner, so it
			// needs this reference.
			iterator.owner = this;
			return iterator;
		}

		[DebuggerHidden]
		private IEnumerator Accumulate()
		{
			// Each call creates a new iterator in state 0, so a new accumulate routine waits one
			// interval before its first addition.
			LevelDebugCommands.AccumulateIterator iterator = new LevelDebugCommands.AccumulateIterator();
			iterator.owner = this;
			return iterator;
		}

		/// <summary>
		/// Running total. When step is not exactly representable as a float, rounding error builds
		/// up over many ticks.
		/// </summary>
		private float accumulated;

		/// <summary>
		/// Set in the constructor and cleared only by StopRoutines.
		/// </summary>
		private IEnumerator delayRoutine;

		/// <summary>
		/// Null until the delay iterator's second MoveNext assigns it, which is why StopRoutines
		/// checks it before stopping.
		/// </summary>
		private IEnumerator accumulateRoutine;

		/// <summary>
		/// Passed once to the first wait and never changed after construction.
		/// </summary>
		private float startDelay;

		/// <summary>
		/// Used for every wait in Accumulate, including the first one, which comes before any
		/// addition.
		/// </summary>
		private float interval;

		/// <summary>
		/// Added unchanged on every tick. A zero step keeps accumulated at 0 while the coroutine
		/// keeps running.
		/// </summary>
		private float step;

		/// <summary>
		/// The only argument value any handler accepts, and the prefix of the drop chance log line.
		/// </summary>
		private string commandKey;

		/// <summary>
		/// Shared by all instances and false by C# default. In this class it is read only when
		/// command descriptions are built.
		/// </summary>
		private static bool debugEnabled;

		/// <summary>
		/// A two-step state machine: state 0 yields a wait of startDelay, and state 1 starts
		/// Accumulate on the singleton and finishes. From then on the delay routine is done, and
		/// only the accumulate routine keeps running.
		/// </summary>
		private sealed class DelayThenStartIterator : IDisposable, IEnumerator, IEnumerator<object>
		{
			[DebuggerHidden]
			public void Dispose()
			{
				// Setting state to -1 makes any later MoveNext fall through to return false.
				this.state = -1;
			}

			[DebuggerHidden]
			public void Reset()
			{
				// Reset is not supported; a fresh routine needs a new DelayThenStart call.
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}

			object IEnumerator<object>.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}

			public bool MoveNext()
			{
				// The cast to uint turns -1 into a large value that matches neither case, so it
				// falls through to return false.
				uint num = (uint)this.state;
				// state becomes -1 before the step runs, so if the step throws, the iterator is
				// left finished instead of repeating the step.
				this.state = -1;
				if (num == 0U)
				{
					// The coroutine runner resumes this iterator once the RealtimeWait built from
					// startDelay completes.
					this.current = new Telravo.RealtimeWait(this.owner.startDelay);
					this.state = 1;
					return true;
				}
				if (num == 1U)
				{
					// Stored in the owner so StopRoutines can stop it later. It is started on the
					// same singleton so that the same component can stop it.
					this.owner.accumulateRoutine = this.owner.Accumulate();
					Telravo.Singleton<PlayerController>.Instance2.StartCoroutine(this.owner.accumulateRoutine);
					this.state = -1;
				}
				// Returning false ends the delay routine, both after Accumulate starts and for any
				// state other than 0 or 1.
				return false;
			}

			internal int state;

			internal object current;

			internal LevelDebugCommands owner;
		}

		/// <summary>
		/// A repeating state machine: state 0 waits once without adding, and every resume in state
		/// 1 adds step and then waits again. It yields true from both states, so it runs until
		/// stopped from outside or disposed.
		/// </summary>
		private sealed class AccumulateIterator : IDisposable, IEnumerator, IEnumerator<object>
		{
			[DebuggerHidden]
			public void Dispose()
			{
				this.state = -1;
			}

			[DebuggerHidden]
			public void Reset()
			{
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}

			object IEnumerator<object>.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}

			public bool MoveNext()
			{
				uint num = (uint)this.state;
				this.state = -1;
				if (num == 1U)
				{
					// Example: with step 0.5, the first resume takes accumulated from 0 to 0.5 and
					// the second to 1. The addition happens before the next wait is yielded.
					this.owner.accumulated += this.owner.step;
				}
				else if (num != 0U)
				{
					// Any state other than 0 and 1, including -1 after Dispose or after a step
					// that threw, ends the routine.
					return false;
				}
				// A new wait object is created on every tick rather than reused.
				this.current = new Telravo.RealtimeWait(this.owner.interval);
				this.state = 1;
				return true;
			}

			internal int state;

			internal object current;

			internal LevelDebugCommands owner;
		}
	}
}
