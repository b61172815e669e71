/*
 * Resets the state held on a dynamically typed element by writing fixed default values into named
 * members, but only after a guard check accepts the element. ResetConductorEl picks one of three
 * member sets from its two flags. CheckConductorEl runs the guard through a runtime-bound static
 * call, and SetConductorMember writes each value through a runtime-bound member assignment. Every
 * member name comes from an SIX.O lookup, so nothing is resolved until run time, and a member that
 * cd lacks makes the binder throw at that write.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace A
{
    public static partial class Fragmentation
    {
        /// <summary>
        /// When the guard returns false, nothing is written. bSource takes priority, and bStart is
        /// ignored when it is set. Otherwise bStart chooses between two parallel groups of thirteen
        /// members, each reset to two positive infinities, eight zeros, two false flags and one
        /// empty string.
        /// </summary>
        public static void ResetConductorEl(dynamic cd, bool bStart = false, bool bSource = false)
        {
            if (CheckConductorEl(cd))
            {
                if (!bSource)
                {
                    if (bStart)
                    {
                        SetConductorMember(cd, SIX.O(18270), double.PositiveInfinity);
                        SetConductorMember(cd, SIX.O(18291), double.PositiveInfinity);
                        // The literal 0 makes T infer as int, so these members are assigned an int
                        // value rather than a double.
                        SetConductorMember(cd, SIX.O(18312), 0);
                        SetConductorMember(cd, SIX.O(18329), 0);
                        SetConductorMember(cd, SIX.O(18348), 0);
                        SetConductorMember(cd, SIX.O(18367), 0);
                        SetConductorMember(cd, SIX.O(18384), 0);
                        SetConductorMember(cd, SIX.O(18403), 0);
                        SetConductorMember(cd, SIX.O(18422), 0);
                        SetConductorMember(cd, SIX.O(18441), 0);
                        SetConductorMember(cd, SIX.O(18460), false);
                        SetConductorMember(cd, SIX.O(18483), false);
                        SetConductorMember(cd, SIX.O(18496), "");
                        // Returning here leaves the second group untouched, so a start reset and a
                        // non-start reset write disjoint sets of members.
                        return;
                    }
                    SetConductorMember(cd, SIX.O(18507), double.PositiveInfinity);
                    SetConductorMember(cd, SIX.O(18528), double.PositiveInfinity);
                    SetConductorMember(cd, SIX.O(18549), 0);
                    SetConductorMember(cd, SIX.O(18566), 0);
                    SetConductorMember(cd, SIX.O(18585), 0);
                    SetConductorMember(cd, SIX.O(18604), 0);
                    SetConductorMember(cd, SIX.O(18621), 0);
                    SetConductorMember(cd, SIX.O(18640), 0);
                    SetConductorMember(cd, SIX.O(18659), 0);
                    SetConductorMember(cd, SIX.O(18678), 0);
                    SetConductorMember(cd, SIX.O(18697), false);
                    SetConductorMember(cd, SIX.O(18716), false);
                    SetConductorMember(cd, SIX.O(18729), "");
                    return;
                }
                // The source branch sets one extra member to true and then writes members from
                // both groups together in a different order. It does not write SIX.O(18460) or
                // SIX.O(18697), which the single-group branches do reset.
                SetConductorMember(cd, SIX.O(18740), true);
                SetConductorMember(cd, SIX.O(18270), double.PositiveInfinity);
                SetConductorMember(cd, SIX.O(18291), double.PositiveInfinity);
                SetConductorMember(cd, SIX.O(18312), 0);
                SetConductorMember(cd, SIX.O(18507), double.PositiveInfinity);
                SetConductorMember(cd, SIX.O(18528), double.PositiveInfinity);
                SetConductorMember(cd, SIX.O(18549), 0);
                SetConductorMember(cd, SIX.O(18329), 0);
                SetConductorMember(cd, SIX.O(18348), 0);
                SetConductorMember(cd, SIX.O(18367), 0);
                SetConductorMember(cd, SIX.O(18566), 0);
                SetConductorMember(cd, SIX.O(18585), 0);
                SetConductorMember(cd, SIX.O(18604), 0);
                SetConductorMember(cd, SIX.O(18422), 0);
                SetConductorMember(cd, SIX.O(18441), 0);
                SetConductorMember(cd, SIX.O(18659), 0);
                SetConductorMember(cd, SIX.O(18678), 0);
                SetConductorMember(cd, SIX.O(18384), 0);
                SetConductorMember(cd, SIX.O(18403), 0);
                SetConductorMember(cd, SIX.O(18621), 0);
                SetConductorMember(cd, SIX.O(18640), 0);
                SetConductorMember(cd, SIX.O(18483), false);
                SetConductorMember(cd, SIX.O(18716), false);
                SetConductorMember(cd, SIX.O(18496), "");
                SetConductorMember(cd, SIX.O(18729), "");
            }
        }

        /// <summary>
        /// Both call sites are created anew on every call. The result is the truth test of whatever
        /// the invoked method returns, so that value must be a bool or a type with an operator
        /// true, or the binder throws.
        /// </summary>
        private static bool CheckConductorEl(object cd)
        {
            // Calls the static method named by SIX.O(18171) on Fragmentation, passing cd as a dynamic
            // argument.
            CallSite<Func<CallSite, Type, object, object>> invoke = CallSite<Func<CallSite, Type, object, object>>.Create(
                Binder.InvokeMember(CSharpBinderFlags.None, SIX.O(18171), null, typeof(Fragmentation), new CSharpArgumentInfo[]
                {
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.IsStaticType, null),
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null)
                }));
            CallSite<Func<CallSite, object, bool>> isTrue = CallSite<Func<CallSite, object, bool>>.Create(
                Binder.UnaryOperation(CSharpBinderFlags.None, ExpressionType.IsTrue, typeof(Fragmentation), new CSharpArgumentInfo[]
                {
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null)
                }));
            // The invocation runs first and its dynamic result then goes through the truth-test
            // site.
            return isTrue.Target(isTrue, invoke.Target(invoke, typeof(Fragmentation), cd));
        }

        /// <summary>
        /// A new call site is created and bound inside each call, so every one of the many writes
        /// from ResetConductorEl binds separately. The UseCompileTimeType flag has the binder treat
        /// value as its static type T, for example int for 0, bool for false and string for "".
        /// </summary>
        private static void SetConductorMember<T>(object cd, string name, T value)
        {
            CallSite<Func<CallSite, object, T, object>> setter = CallSite<Func<CallSite, object, T, object>>.Create(
                Binder.SetMember(CSharpBinderFlags.None, name, typeof(Fragmentation), new CSharpArgumentInfo[]
                {
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                }));
            setter.Target(setter, cd, value);
        }
    }
}
