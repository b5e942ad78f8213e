/*
 * Replaces each bracketed placeholder in a text with a value read by reflection from the public
 * fields of a target object. Each placeholder holds a dot-separated path, and each step can carry
 * an optional ":index" element selector. FormatTemplate copies the literal text between matches
 * and resolves each path step through ProcessVariable. A missing field or an out-of-range index
 * logs an error and renders as "NULL". An unparseable or negative index makes the whole call
 * return null.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;

namespace Telravo
{
    /// <summary>
    /// Интсрумент для подстановки значений из полей объекта в текст
    /// </summary>
    public static class PathTemplate
    {
    
        public static string FormatTemplate<T>(string textForRepair, T target, int defaultIndex = 0) where T : class
        {
            // The lazy match makes "[a] and [b]" two placeholders instead of one running from the
            // first '[' to the last ']'.
            string pattern = @"\[(.*?)\]";
            Regex regex = new Regex(pattern);

            // Text without any placeholder is returned unchanged.
            if (!regex.IsMatch(textForRepair))
            {
                return textForRepair;
            }

            string resultText = string.Empty;
            int lastMatchEnd = 0;

            foreach (Match match in regex.Matches(textForRepair))
            {
                // Copies the literal text between the end of the previous placeholder and this
                // one.
                resultText += textForRepair.Substring(lastMatchEnd, match.Index - lastMatchEnd);

                // Strips the brackets, so "[stats.items:2.name]" gives three steps, each applied
                // to the previous step's value.
                string placeholderContent = match.Value.Substring(1, match.Value.Length - 2);
                string[] parts = placeholderContent.Split('.');

                object currentValue = target;

                foreach (string part in parts)
                {
                    // Once a step yields null, the remaining steps are skipped and the placeholder
                    // renders as "NULL".
                    if (currentValue == null) break;

                    string variableName = part;
                    // A value of -1 means no index, and ProcessVariable then skips element
                    // selection.
                    int index = -1;

                    string[] nameAndIndex = part.Split(':');
                    // A step with two or more colons is looked up whole as a field name.
                    if (nameAndIndex.Length == 2)
                    {
                        variableName = nameAndIndex[0];
                        if (String.IsNullOrEmpty(nameAndIndex[1]))
                        {
                            // "items:" with nothing after the colon selects defaultIndex.
                            index = defaultIndex;
                        }
                        else
                        {
                            if (!int.TryParse(nameAndIndex[1], out index) || index < 0)
                            {
                                Debug.LogError(string.Format("Индекс у поля {0} найден, хотя распознать его не удалось. Значение индекса - {1}", variableName, nameAndIndex[1]));
                                // This abandons the whole text and returns null rather than
                                // partial output.
                                return null;
                            }
                        }
                    }

                    currentValue = ProcessVariable(variableName, currentValue, index);
                }

                resultText += currentValue != null ? currentValue.ToString() : "NULL";
                lastMatchEnd = match.Index + match.Length;
            }

            // Appends the text after the last placeholder.
            resultText += textForRepair.Substring(lastMatchEnd);

            return resultText;
        }

        /// <summary>
        /// Reads the public field named name from target and, when index is not -1, returns the
        /// element at that position of the field's enumerable value. For example, a field holding
        /// {5, 7} gives 7 for index 1, while index 2 logs an error and returns null.
        /// </summary>
        private static object ProcessVariable(string name, object target, int index)
        {
            if (target == null) return null;

            object result = null;

            FieldInfo targetField = target.GetType().GetField(name);
            if (targetField == null)
            {
                Debug.LogError(string.Format("Параметр {0} в объекте {1} не найден", name, target));
                return null;
            }

            if (targetField != null)
            {
                result = targetField.GetValue(target);

                if (index != -1)
                {
                    if (!(result is System.Collections.IEnumerable))
                    {
                        Debug.LogError(string.Format("Параметр {0} имеет индекс {1}, но не является IEnumerable", name, index));
                        return null;
                    }

                    if(result is System.Collections.IEnumerable)
                    {
                        // Copying into a list gives a count and positional access for any
                        // IEnumerable, so a string field indexes its characters.
                        var list = ((System.Collections.IEnumerable)result).Cast<object>().ToList();
                        if(index >= list.Count)
                        {
                            Debug.LogError(string.Format("Индекс параметра {0} = {1}. Хотя объект {2} имеет в списке {3} значения. Индекс выходит за рамки массива", name, index, target, list.Count));
                            return null;
                        }

                        if (index < list.Count)
                        {
                            result = list[index];
                        }
                    }
                }
            }

            return result;
        }
    }
}
