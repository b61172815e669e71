/*
 * Holds process-wide settings and the runtime setup the library starts with. Globals exposes text
 * read from StringTable by byte offset, next to numeric, boolean and color constants. Its
 * initializers run in textual order, so the first access to any Globals member runs StringTable's
 * static constructor before the first Get call. KeyValueListEventArgs carries a list of
 * string-keyed pairs through events. EmbeddedAssemblyResolver attaches AppDomain resource and
 * assembly resolve handlers, then loads an assembly named after the executing one, which those
 * handlers can supply from a manifest resource.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace A
{
    /// <summary>
    /// Attribute taking a single string; the constructor does not store the argument, so nothing
    /// can be read back from an applied instance.
    /// </summary>
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }

    /// <summary>
    /// Static fields are initialized once, in declaration order, when the class is first touched.
    /// If StringTable fails to initialize, the failure surfaces here as a
    /// TypeInitializationException, and every later access to any Globals member throws for the
    /// rest of the process.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Each argument is a byte offset into StringTable.data where a length-prefixed entry
        /// starts, not an ordinal index, so it must point at a length prefix for Get to return the
        /// intended text.
        /// </summary>
        public static readonly string Text01 = StringTable.Get(1);
        public static readonly string Text02 = StringTable.Get(14);
        /// <summary>
        /// Reads the same offset as Text01, and Get interns its result, so both fields hold the
        /// same string instance.
        /// </summary>
        public static readonly string Text03 = StringTable.Get(1);
        public static readonly string Text04 = StringTable.Get(23);
        public static readonly string Text05 = StringTable.Get(64);
        public static readonly string Text06 = StringTable.Get(79);
        public static readonly string Text07 = StringTable.Get(90);
        public static readonly string Text08 = StringTable.Get(105);
        public static readonly string Text09 = StringTable.Get(118);
        public static readonly string Text10 = StringTable.Get(125);
        public static readonly string Text11 = StringTable.Get(138);
        public static readonly string Text12 = StringTable.Get(147);
        public static readonly string Text13 = StringTable.Get(162);
        public static readonly string Text14 = StringTable.Get(175);
        public static readonly string Text15 = StringTable.Get(188);
        public static readonly string Text16 = StringTable.Get(201);
        public static readonly string Text17 = StringTable.Get(208);
        public static readonly string Text18 = StringTable.Get(223);
        public static readonly string Text19 = StringTable.Get(238);
        public static readonly string Text20 = StringTable.Get(257);
        public static readonly string Text21 = StringTable.Get(276);
        public static readonly string Text22 = StringTable.Get(287);
        public static readonly string Text23 = StringTable.Get(298);
        public static readonly string Text24 = StringTable.Get(311);
        public static readonly string Text25 = StringTable.Get(328);
        public static readonly string Text26 = StringTable.Get(337);
        public static readonly string Text27 = StringTable.Get(346);
        /// <summary>
        /// Offset 90 is also used by Text07, Text108 and Text114, so all four fields refer to one
        /// interned string.
        /// </summary>
        public static readonly string Text28 = StringTable.Get(90);
        public static readonly string Text29 = StringTable.Get(357);
        public static readonly string Text30 = StringTable.Get(376);
        public static readonly string Text31 = StringTable.Get(389);
        public static readonly string Text32 = StringTable.Get(414);
        public static readonly string Text33 = StringTable.Get(431);
        public static readonly string Text34 = StringTable.Get(466);
        public static readonly string Text35 = StringTable.Get(505);
        public static readonly string Text36 = StringTable.Get(542);
        public static readonly string Text37 = StringTable.Get(585);
        public static readonly string Text38 = StringTable.Get(612);
        public static readonly string Text39 = StringTable.Get(629);
        public static readonly string Text40 = StringTable.Get(660);
        public static readonly string Text41 = StringTable.Get(669);
        public static readonly string Text42 = StringTable.Get(680);
        public static readonly string Text43 = StringTable.Get(709);
        public static readonly string Text44 = StringTable.Get(718);
        public static readonly string Text45 = StringTable.Get(745);
        public static readonly string Text46 = StringTable.Get(788);
        public static readonly string Text47 = StringTable.Get(843);
        public static readonly string Text48 = StringTable.Get(890);
        public static readonly string Text49 = StringTable.Get(943);
        public static readonly string Text50 = StringTable.Get(998);
        public static readonly string Text51 = StringTable.Get(1053);
        public static readonly string Text52 = StringTable.Get(1102);
        public static readonly string Text53 = StringTable.Get(1155);
        public static readonly string Text54 = StringTable.Get(1172);
        public static readonly string Text55 = StringTable.Get(1189);
        public static readonly string Text56 = StringTable.Get(1220);
        public static readonly string Text57 = StringTable.Get(1323);
        public static readonly string Text58 = StringTable.Get(1422);
        public static readonly string Text59 = StringTable.Get(1437);
        public static readonly string Text60 = StringTable.Get(1460);
        public static readonly string Text61 = StringTable.Get(1485);
        public static readonly string Text62 = StringTable.Get(1512);
        public static readonly string Text63 = StringTable.Get(1541);
        public static readonly string Text64 = StringTable.Get(1550);
        public static readonly string Text65 = StringTable.Get(1581);
        public static readonly string Text66 = StringTable.Get(1614);
        public static readonly string Text67 = StringTable.Get(1635);
        public static readonly string Text68 = StringTable.Get(1662);
        public static readonly string Text69 = StringTable.Get(1693);
        public static readonly string Text70 = StringTable.Get(1732);
        public static readonly string Text71 = StringTable.Get(1755);
        public static readonly string Text72 = StringTable.Get(1790);
        public static readonly string Text73 = StringTable.Get(1817);
        public static readonly string Text74 = StringTable.Get(1848);
        public static readonly string Text75 = StringTable.Get(1875);
        public static readonly string Text76 = StringTable.Get(1914);
        public static readonly string Text77 = StringTable.Get(1943);
        public static readonly string Text78 = StringTable.Get(1986);
        public static readonly string Text79 = StringTable.Get(2011);
        public static readonly string Text80 = StringTable.Get(2028);
        public static readonly string Text81 = StringTable.Get(2031);
        public static readonly string Text82 = StringTable.Get(2038);
        public static readonly string Text83 = StringTable.Get(2047);
        public static readonly string Text84 = StringTable.Get(2058);
        public static readonly string Text85 = StringTable.Get(2071);
        public static readonly string Text86 = StringTable.Get(2086);
        public static readonly string Text87 = StringTable.Get(2103);
        public static readonly string Text88 = StringTable.Get(2122);
        public static readonly string Text89 = StringTable.Get(2143);
        public static readonly string Text90 = StringTable.Get(2152);
        /// <summary>
        /// These four offsets are the same ones GraphMaps uses for its graphViewMap keys, so each
        /// field can look up GraphMaps.GraphViewMap directly; the 2D key and the alternative 2D key
        /// both resolve to GraphView._2D.
        /// </summary>
        public static readonly string GraphView1DKey = StringTable.Get(2173);
        public static readonly string GraphView2DKey = StringTable.Get(2178);
        public static readonly string GraphView2DAltKey = StringTable.Get(2183);
        public static readonly string GraphView3DKey = StringTable.Get(2190);
        public static readonly string Text91 = StringTable.Get(2195);
        public static readonly string Text92 = StringTable.Get(2206);
        public static readonly string Text93 = StringTable.Get(2221);
        public static readonly string Text94 = StringTable.Get(2236);
        public static readonly string Text95 = StringTable.Get(2253);
        public static readonly string Text96 = StringTable.Get(2302);
        public static readonly string Text97 = StringTable.Get(2355);
        public static readonly string Text98 = StringTable.Get(2382);
        public static readonly string Text99 = StringTable.Get(2429);
        public static readonly string Text100 = StringTable.Get(2462);
        public static readonly string Text101 = StringTable.Get(2521);
        public static readonly string Text102 = StringTable.Get(2560);
        public static readonly string Text103 = StringTable.Get(2593);
        public static readonly string Text104 = StringTable.Get(2628);
        public static readonly string Text105 = StringTable.Get(2661);
        /// <summary>
        /// Same offset as Text30, so the two fields hold an identical interned string.
        /// </summary>
        public static readonly string Text106 = StringTable.Get(376);
        public static readonly string EmptyText = "";

        public static readonly int IntSetting01 = 1;
        public static readonly double Factor01 = 1e6;
        public static readonly double Factor02 = 1e5;
        public static readonly bool Flag01 = true;
        public static readonly double Factor03 = 9.2;
        public static readonly double Factor04 = 1e-8;
        public static readonly double Factor05 = 1e9;
        public static readonly double Factor06 = 1e10;
        public static readonly double Factor07 = 1.2;
        public static readonly int IntSetting02 = 8000;

        public static readonly string Text107 = StringTable.Get(2692);
        public static readonly int IntSetting03 = 100;
        public static readonly int IntSetting04 = 5;
        public static readonly double Factor08 = 1e-2;
        public static readonly double Factor09 = 1e-5;
        public static readonly int IntSetting05 = 0;
        public static readonly bool Flag02 = true;
        public static readonly double Factor10 = 2.414;
        public static readonly double Factor11 = 1.2;
        public static readonly bool Flag03 = true;
        public static readonly bool Flag04 = true;
        public static readonly bool Flag05 = true;
        public static readonly double Factor12 = 1e-3;
        public static readonly double Factor13 = 1e6;
        public static readonly double Factor14 = 50;
        public static readonly double Factor15 = 10;
        public static readonly double Factor16 = 1e1;
        public static readonly double Factor17 = 3;
        public static readonly string Text108 = StringTable.Get(90);
        public static readonly string Text109 = StringTable.Get(2713);
        /// <summary>
        /// System.Drawing.Color fields, so System.Drawing must be loadable for Globals to
        /// initialize at all.
        /// </summary>
        public static readonly System.Drawing.Color PrimaryColor = System.Drawing.Color.White;
        public static readonly System.Drawing.Color SecondaryColor = System.Drawing.Color.LightGray;

        public static readonly double Factor18 = 2e5;
        public static readonly double Factor19 = 3;
        public static readonly double Factor20 = 0.03;
        public static readonly int IntSetting06 = 0;
        public static readonly int IntSetting07 = 1;
        /// <summary>
        /// Unlike the readonly fields around them, IntSetting08 through IntSetting12 are writable.
        /// Any code can change them at run time and every later reader sees the new value; the
        /// numbers here are only the starting values.
        /// </summary>
        public static int IntSetting08 = 865;
        public static int IntSetting09 = 250;
        public static int IntSetting10 = 1500;
        public static int IntSetting11 = 250000;

        public static int IntSetting12 = 14;
        /// <summary>
        /// Small double constants from 1e-25 up to 0.01; Factor29 and Factor30 are both 0.1 and
        /// Factor31 repeats 0.01 as separate fields.
        /// </summary>
        public static readonly double Factor21 = 1e-25;
        public static readonly double Factor22 = 1e-12;
        public static readonly double Factor23 = 1e-9;
        public static readonly double Factor24 = 1e-6;
        public static readonly double Factor25 = 1.0e-5;
        public static readonly double Factor26 = 0.0001;
        public static readonly double Factor27 = 0.001;
        public static readonly double Factor28 = 0.01;
        public static readonly double Factor29 = 0.1;
        public static readonly double Factor30 = 0.1;
        public static readonly double Factor31 = 0.01;
        public static readonly double Factor32 = 0.25;
        public static readonly double Factor33 = 1000;
        public static readonly bool Flag06 = false;
        public static readonly double Factor34 = 1E-16;
        public static readonly double Factor35 = 1E-10;

        /// <summary>
        /// (int)1e9 converts the double 1000000000 to int, which fits because int.MaxValue is
        /// 2147483647; 1e10 would not fit. The other TenPow values are already integer literals, so
        /// their casts change nothing.
        /// </summary>
        public static readonly int TenPow9 = (int)1e9;
        public static readonly int TenPow8 = (int)100000000;
        public static readonly int TenPow7 = (int)10000000;
        public static readonly int TenPow6 = (int)1000000;
        public static readonly int TenPow5 = (int)100000;
        public static readonly int TenPow4 = (int)10000;
        public static readonly int TenPow3 = (int)1000;
        public static readonly int TenPow2 = (int)100;
        public static readonly int TenPow1 = (int)10;
        public static readonly int TenPow0 = (int)1;
        public static readonly int IntSetting13 = 160000;
        public static readonly int IntSetting14 = 4000000;
        public static readonly int IntSetting15 = 250;
        public static readonly int IntSetting16 = -250;
        public static readonly int IntSetting17 = 20;
        public static readonly int IntSetting18 = 8;
        public static readonly int IntSetting19 = 15;
        public static readonly int IntSetting20 = 100;
        public static readonly double Factor36 = 775;
        public static readonly double Factor37 = 1e7;
        public static readonly double Factor38 = 5;
        public static readonly double Factor39 = 2;
        /// <summary>
        /// About 1.781072, the exponential of the Euler–Mascheroni constant (about 0.5772), given
        /// to six decimals.
        /// </summary>
        public static readonly double ExpEulerGamma = 1.781072;
        public static readonly double Factor40 = 5e-14;
        /// <summary>
        /// Electric constant in farads per metre; with VacuumPermeability, 1/sqrt(8.854e-12 ×
        /// 1.2566e-6) ≈ 2.998e8, the speed of light in m/s.
        /// </summary>
        public static readonly double VacuumPermittivity = 8.85418781762e-12;
        /// <summary>
        /// Magnetic constant 4π × 1e-7 in henries per metre, written out to full double precision.
        /// </summary>
        public static readonly double VacuumPermeability = 1.2566370614359173e-6;
        public static readonly double Factor41 = 0.1;
        public static readonly double Factor42 = 0.2;
        public static readonly double Factor43 = 0.1;
        public static readonly double Factor44 = 1e6;

        public static readonly int IntSetting21 = 1;
        public static readonly int IntSetting22 = -1;
        public static readonly double Factor45 = 2e3;
        public static readonly double Factor46 = 1e-3;
        public static readonly double Factor47 = 1e-3;
        public static readonly double Factor48 = 2e7;
        public static readonly double Factor49 = 2e3;
        public static readonly double Factor50 = 1e8;
        public static readonly double Factor51 = 1e4;
        public static readonly double Factor52 = 1;
        public static readonly double Factor53 = 100;
        public static readonly double Factor54 = 100;

        public static readonly int IntSetting23 = 2;
        public static readonly int IntSetting24 = 4;
        public static readonly int IntSetting25 = 2;
        public static readonly int IntSetting26 = 4;
        public static readonly int IntSetting27 = 1;

        public static readonly double Factor55 = 1.5;
        public static readonly double Factor56 = 100;

        public static readonly int IntSetting28 = 30;

        public static readonly string Text110 = StringTable.Get(2734);
        public static readonly string Text111 = StringTable.Get(2751);
        public static readonly string Text112 = StringTable.Get(2762);
        public static readonly string Text113 = StringTable.Get(2773);
        public static readonly string Text114 = StringTable.Get(90);
    }

    /// <summary>
    /// Event data holding a list of string-keyed pairs whose values are of type T0; the list is
    /// held by reference.
    /// </summary>
    public class KeyValueListEventArgs<T0> : EventArgs
    {
        private List<KeyValuePair<string, T0>> items;

        /// <summary>
        /// Leaves the list unset, so Items returns null for instances made this way, and handlers
        /// must check before iterating.
        /// </summary>
        public KeyValueListEventArgs() { }

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later changes by either side are
        /// visible to the other.
        /// </summary>
        public KeyValueListEventArgs(List<KeyValuePair<string, T0>> items) { this.items = items; }

        public List<KeyValuePair<string, T0>> Items => items;
    }

    /// <summary>
    /// Serves assemblies and resources that the loader cannot find on its own from this assembly's
    /// embedded resources.
    /// </summary>
    internal class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// Assembly loaded by the static constructor; OnResourceResolve hands it out for resource
        /// requests whose names it contains. Stays null until the constructor's Load call returns.
        /// </summary>
        private static readonly Assembly embeddedAssembly;

        /// <summary>
        /// The handlers are attached before Assembly.Load, so if the loader cannot find the
        /// requested assembly, the request reaches OnAssemblyResolve; with the order reversed,
        /// nothing would answer that request.
        /// </summary>
        static EmbeddedAssemblyResolver()
        {
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string str = GetResourceName(executingAssembly);
            // Loads by display name; the name is the executing assembly's simple name plus '&',
            // which is exactly the prefix OnAssemblyResolve accepts.
            embeddedAssembly = Assembly.Load(str);
        }

        /// <summary>
        /// Has no body; calling it is enough to run the static constructor, because a class with an
        /// explicit static constructor is initialized before its first static method call. Later
        /// calls do nothing.
        /// </summary>
        internal static void Initialize()
        {
        }

        /// <summary>
        /// Handles only requests whose name starts with the computed resource name; for any other
        /// request it returns null, leaving it to other handlers or the default failure.
        /// </summary>
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string str = GetResourceName(executingAssembly);
            if (!args.Name.StartsWith(str)) return null;

            // Reads the manifest resource named after the same prefix, passes its stream to NJX.O
            // with 97L and loads the returned array as an assembly image; the using block disposes
            // the stream after Assembly.Load returns.
            using (System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(str))
            {
                byte[] rawAssembly = NJX.O(97L, manifestResourceStream);
                return Assembly.Load(rawAssembly);
            }
        }

        /// <summary>
        /// Takes the simple name from FullName by cutting at the first comma, then appends '&amp;'.
        /// For example, "Foo, Culture=neutral" gives "Foo&amp;"; a name with no comma is used
        /// whole.
        /// </summary>
        private static string GetResourceName(Assembly assembly)
        {
            string str = assembly.FullName;
            int num = str.IndexOf(',');
            if (num >= 0) str = str.Substring(0, num);

            return str + '&';
        }

        /// <summary>
        /// Returns embeddedAssembly when one of its manifest resource names equals args.Name
        /// exactly (ordinal, case-sensitive), so the runtime reads the resource from that assembly;
        /// null means no match.
        /// </summary>
        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            // Covers requests made before embeddedAssembly is assigned, including any raised
            // during the static constructor's own Load call; the result in that case is null.
            if (embeddedAssembly == null) return embeddedAssembly;

            string[] manifestResourceNames = embeddedAssembly.GetManifestResourceNames();
            foreach (string str in manifestResourceNames)
            {
                bool flag = str == args.Name;
                if (flag) return embeddedAssembly;
            }

            return null;
        }
    }
}
