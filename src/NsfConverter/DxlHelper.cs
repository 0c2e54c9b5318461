/*
 * Finds one named field in a list of key/value nodes and returns its cleaned text. GetFieldValue
 * walks the nodes in order and passes each value through striphtml. It then picks a branch from
 * the requested name. Seven names get literal replacements, a cut that starts the text at a
 * marker, and a SetMessageBody pass, while other names fall to a generic branch. Every helper call
 * uses a new DXLConverter, so no converter state carries from one call to the next.
 */
namespace NsfConverter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    internal partial class DxlHelper
    {
        private string[] separators;
        private List<string> items;

        /// <summary>
        /// Returns "" when nodeValues is empty or no key matches; a null nodeValues, or a node with
        /// a null Key, throws. The special branches break on their first match, so the earliest
        /// matching node wins there. The fallback does not break, so when several keys reach it,
        /// each one overwrites result and the last one decides.
        /// </summary>
        public string GetFieldValue(List<PelmeVan.NodeDataValue> nodeValues, string fieldName)
        {
            string result = "";
            string key, value;
            foreach (PelmeVan.NodeDataValue node in nodeValues)
            {
                // Lowercasing both sides makes the key test in the special branches a
                // case-insensitive substring match: a field "ab" would match the keys "ab" and
                // "xAB2" alike.
                key = node.Key.ToLower();
                value = node.Value;
                // Each raw value passes through striphtml before any branch examines it, so every
                // later Replace and Contains check sees the value it returns.
                value = new PelmeVan.DXLConverter().striphtml(value);

                // fieldName itself is tested with ==, an exact case-sensitive comparison, so the
                // caller's spelling picks the branch while the key match stays case-insensitive.
                // The first branch whose condition holds is taken.
                if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(9740))
                {
                    // Only this branch replaces three literals; the rest replace the same two, all
                    // mapped to one target. The marker test below sees the replaced text.
                    value = value.Replace(StringTable.Get(1396), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    // The cut keeps the marker and drops everything before it: with marker M and
                    // value "xyMtail", IndexOf gives 2 and result becomes "Mtail". Without the
                    // marker, result stays the whole replaced value.
                    if (value.Contains(StringTable.Get(9740)))
                    {
                        // Contains compares ordinally but IndexOf(string) uses the current
                        // culture, so IndexOf can return -1 after Contains succeeds; Substring(-1)
                        // then throws and the empty catch keeps the full value.
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(9740)));
                        }
                        catch { }
                    }
                    // The trimmed text is finally passed to SetMessageBody with a second literal,
                    // which differs from the marker used for the cut above.
                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(14784));
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(48258))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    if (value.Contains(StringTable.Get(48286)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(48286)));
                        }
                        catch { }
                    }
                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(48314));
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(48344))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    if (value.Contains(StringTable.Get(14638)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(14638)));
                        }
                        catch { }
                    }
                    // In this branch and the two that follow, the same literal serves as both the
                    // cut marker and the argument to SetMessageBody.
                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(14638));
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(10128))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    if (value.Contains(StringTable.Get(48360)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(48360)));
                        }
                        catch { }
                    }
                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(48360));
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(10144))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    if (value.Contains(StringTable.Get(48378)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(48378)));
                        }
                        catch { }
                    }
                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(48378));
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(10230))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    if (value.Contains(StringTable.Get(14598)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(14598)));
                        }
                        catch { }
                    }

                    result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(14598));

                    // Only this branch among the special fields adds a cleandate pass after
                    // SetMessageBody.
                    result = new PelmeVan.DXLConverter().cleandate(result);
                    // The cleandate call above has no try, so an exception from it leaves
                    // GetFieldValue, unlike the guarded call in the fallback branch.
                    break;
                }
                else if (key.Contains(fieldName.ToLower()) && fieldName == StringTable.Get(9728) && key.ToLower().StartsWith(fieldName.ToLower()))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    // The first marker wins when present; the second is checked only when the
                    // first is absent; with neither, result is the replaced value, and every path
                    // here ends the loop. result is not reset to value first, so if Substring
                    // throws here, result keeps what an earlier node left, possibly "".
                    if (value.Contains(StringTable.Get(14684)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(14684)));
                        }
                        catch { }
                        result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(14684));
                        break;
                    }

                    if (value.Contains(StringTable.Get(14670)))
                    {
                        try
                        {
                            result = value.Substring(value.IndexOf(StringTable.Get(14670)));
                        }
                        catch { }
                        result = new PelmeVan.DXLConverter().SetMessageBody(result, StringTable.Get(14670));
                        break;
                    }
                    else
                    {
                        result = value;
                        break;
                    }
                }

                else if (node.Key.Contains(fieldName))
                {
                    value = value.Replace(StringTable.Get(764), StringTable.Get(726));
                    value = value.Replace(StringTable.Get(1390), StringTable.Get(726));
                    result = value;
                    // Nodes of this type go through cleandate with failures ignored. All other
                    // nodes go through SetMessageBody keyed by the lowercased field name.
                    if (node.type == StringTable.Get(47360))
                    {
                        // A failure in cleandate leaves result as the replaced value, and the loop
                        // goes on to the next node.
                        try
                        {
                            result = new PelmeVan.DXLConverter().cleandate(result);
                        }
                        catch { }
                    }
                    else
                    {
                        result = new PelmeVan.DXLConverter().SetMessageBody(result, fieldName.ToLower());
                    }
                }
            }
            return result;
        }

        public DxlHelper()
        {
            // Seventeen literals, set here for the class; no method reads them.
            separators = new string[] {
                StringTable.Get(48406),
                StringTable.Get(48432),
                StringTable.Get(48458),
                StringTable.Get(48488),
                StringTable.Get(48520),
                StringTable.Get(48548),
                StringTable.Get(48596),
                StringTable.Get(48622),
                StringTable.Get(48648),
                StringTable.Get(48674),
                StringTable.Get(48700),
                StringTable.Get(48726),
                StringTable.Get(48752),
                StringTable.Get(48784),
                StringTable.Get(48828),
                StringTable.Get(48870),
                StringTable.Get(48918)
            };

            items = new List<string>();
        }
    }
}
