/*
 * Collects static helpers used across the library: Win32 calls for window capture and
 * key-to-character translation, XML save and load, reflection-based property copying, cloning and
 * attribute editing, embedded-resource reading, and float rounding to tens or decimals. Save and
 * Load pass through SerializeObject and DeserializeObject, so a file holds the object as UTF-8 XML
 * text. The class keeps no fields and so no state between calls. XglStringComparer, declared after
 * it, compares strings ignoring surrounding spaces and letter case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace XglLibrary.Classes
{
    public static class XglUtility
    {
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern IntPtr GetWindowRect(IntPtr hWnd, ref Rect rect);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int ToUnicode(
            uint virtualKeyCode,
            uint scanCode,
            byte[] keyboardState,
            [Out, MarshalAs(UnmanagedType.LPWStr, SizeConst = 64)] StringBuilder receivingBuffer,
            int bufferSize,
            uint flags
        );

        private struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// GetWindowRect gives the window's bounds in screen coordinates, and CopyFromScreen copies
        /// that screen area, so anything lying over the window at that moment is captured too. The
        /// caller is responsible for disposing the returned Bitmap.
        /// </summary>
        public static Bitmap CaptureWindowBmp(IntPtr windowHandle)
        {
            // get the size
            Rectangle windowRect = new Rectangle();
            Rect rect = new Rect();
            GetWindowRect(windowHandle, ref rect);
            // RECT holds edges, so size is right minus left and bottom minus top; for example,
            // left 100 and right 900 give a width of 800.
            windowRect = new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);

            Point cursor = new Point(Cursor.Position.X - rect.Left, Cursor.Position.Y - rect.Top);
            Bitmap bmp = new Bitmap(windowRect.Width, windowRect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(new Point(windowRect.Left, windowRect.Top), Point.Empty, windowRect.Size);
            }
            return bmp;
        }

        /// <summary>
        /// Turns a virtual-key code into the text it would type under the current keyboard layout,
        /// with every key other than Shift treated as released.
        /// </summary>
        public static string GetCharsFromKeys(Keys keys, bool shift)
        {
            StringBuilder buf = new StringBuilder(256);
            byte[] keyboardState = new byte[256];
            // Index 0x10 is the Shift virtual-key slot, and a set high bit marks it as held; for
            // example, Keys.A then gives "A" instead of "a".
            if (shift)
                keyboardState[0x10] = 0xff;
            // A key that produces no character leaves the buffer empty, so the result is an empty
            // string.
            ToUnicode((uint) keys, 0, keyboardState, buf, 256, 0);
            return buf.ToString();
        }

        /// <summary>
        /// Swaps whichever of dot and comma the current culture does not use for the one it does.
        /// Under a comma culture "3.5" becomes "3,5", and under a dot culture "3,5" becomes "3.5".
        /// </summary>
        public static string RetOSNumber(this string Value)
        {
            string realSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string rvrsSepartor = realSeparator == "." ? "," : ".";
            return Value.Replace(rvrsSepartor, realSeparator);
        }

        public static void StopBenchmark(this Stopwatch watch, string caption)
        {
            watch.Stop();
            TimeSpan ts = watch.Elapsed;
            string time = String.Format("{0:00}:{1:00} sec:ms", ts.Seconds, ts.Milliseconds / 10);
        }

        /// <summary>
        /// Reads the whole file as text and hands it to DeserializeObject. A missing file throws
        /// from File.Open, and XML that does not fit T throws from the serializer.
        /// </summary>
        public static T Load<T>(string filename)
        {
            T res = default(T);
            using (Stream stream = File.Open(filename, FileMode.Open))
            {
                var tr = new StreamReader(stream);
                string str = tr.ReadToEnd();
                res = DeserializeObject<T>(str);
                stream.Close();
            }
            return res;
        }

        /// <summary>
        /// FileMode.Create creates or truncates the file, so the XML replaces any earlier contents.
        /// </summary>
        public static void Save<T>(string filename, T cls)
        {
            using (Stream stream = File.Open(filename, FileMode.Create))
            {
                using (StreamWriter p = new StreamWriter(stream))
                {
                    p.Write(SerializeObject(cls));
                    p.Close();
                    stream.Close();
                }

            }
        }

        /// <summary>
        /// Writes through an XmlTextWriter over a memory stream in UTF-8 and decodes the buffer
        /// back into a string. The serializer is built for typeof(T), not the object's runtime
        /// type, so an instance of a derived type the serializer does not know makes Serialize
        /// throw.
        /// </summary>
        public static string SerializeObject<T>(T pObject)
        {
            MemoryStream memoryStream = new MemoryStream();
            UTF8Encoding encoding = new UTF8Encoding();
            XmlSerializer sr = new XmlSerializer(typeof(T));

            XmlTextWriter xsSubmit = new XmlTextWriter(memoryStream, Encoding.UTF8);
            sr.Serialize(xsSubmit, pObject);
            memoryStream = (MemoryStream)xsSubmit.BaseStream;
            return encoding.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Encodes the string back to UTF-8 bytes and lets XmlSerializer read them from a memory
        /// stream; any exception reaches the caller unchanged.
        /// </summary>
        public static T DeserializeObject<T>(string pXmlizedString)
        {
            try
            {
                UTF8Encoding encoding = new UTF8Encoding();
                XmlSerializer xs = new XmlSerializer(typeof(T));
                MemoryStream memoryStream = new MemoryStream(encoding.GetBytes(pXmlizedString));

                XmlTextWriter xsSubmit = new XmlTextWriter(memoryStream, Encoding.UTF8);
                return (T)xs.Deserialize(memoryStream);
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Copies public readable properties of source onto destination properties with the same
        /// name, so the two objects may be of unrelated types. Values are assigned as they are, so
        /// reference-typed properties end up shared between both objects.
        /// </summary>
        public static void CopyProperties(this object source, object destination)
        {
            // If any this null throw an exception
            if (source == null || destination == null)
                throw new Exception("Source or/and Destination Objects are null");
            // Getting the Types of the objects
            Type typeDest = destination.GetType();
            Type typeSrc = source.GetType();
            // Iterate the Properties of the source instance and  
            // populate their destination counterparts  
            PropertyInfo[] srcProps = typeSrc.GetProperties();
            foreach (PropertyInfo srcProp in srcProps)
            {
                if (!srcProp.CanRead)
                {
                    continue;
                }
                // GetProperty with only a name finds only public properties, so a non-public
                // destination property counts as missing.
                PropertyInfo targetProperty = typeDest.GetProperty(srcProp.Name);
                if (targetProperty == null)
                {
                    continue;
                }
                if (!targetProperty.CanWrite)
                {
                    continue;
                }
                // Properties with a non-public setter are skipped even though CanWrite is true for
                // them.
                if (targetProperty.GetSetMethod(true) != null && !targetProperty.GetSetMethod(true).IsPublic)
                {
                    continue;
                }
                // GetSetMethod() without arguments returns only a public setter; the non-public case
                // was filtered just above.
                if ((targetProperty.GetSetMethod().Attributes & MethodAttributes.Static) != 0)
                {
                    continue;
                }
                // IsAssignableFrom compares types and does no numeric widening, so an int property
                // is not copied onto a long property of the same name.
                if (!targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType))
                {
                    continue;
                }
                // Passed all tests, lets set the value 
                targetProperty.SetValue(destination, srcProp.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// Makes a shallow copy: it creates an object of the entity's runtime type through its
        /// parameterless constructor and copies every public writable property. Properties typed as
        /// Entity Framework EntityReference&lt;&gt;, EntityCollection&lt;&gt; or EntityObject
        /// subclasses are skipped and keep whatever the constructor gave them. A null entity
        /// throws, and a type without a parameterless constructor makes Activator.CreateInstance
        /// throw.
        /// </summary>
        public static T CloneEx<T>(this T entity)
        {
            if (entity == null)
            {
                throw new Exception("Null entity to Clone()!");
            }
            Type t = entity.GetType();
            var obj = Activator.CreateInstance(t);

            PropertyInfo[] pi = t.GetProperties();

            foreach (PropertyInfo p in pi)
            {
                if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.Core.Objects.DataClasses.EntityReference<>))
                    continue;
                if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.Core.Objects.DataClasses.EntityCollection<>))
                    continue;
                if (p.PropertyType.IsSubclassOf(typeof(System.Data.Entity.Core.Objects.DataClasses.EntityObject)))
                    continue;
                if (p.CanWrite)
                {
                    p.SetValue(obj, p.GetValue(entity, null), null);
                }
            }
            return (T)obj;
        }

        /// <summary>
        /// Writes the private browsable field of the BrowsableAttribute that TypeDescriptor reports
        /// for propName on the entity's type. The change is made on that type-level attribute
        /// object, not on anything stored in entity. propName must name a property of the type, or
        /// the lookup yields null and the call throws.
        /// </summary>
        public static void ChangeBrowsableAttrib<T>(this T entity, string propName, bool value)
        {
            BrowsableAttribute attr = (BrowsableAttribute)TypeDescriptor.GetProperties(
                entity.GetType())[propName].Attributes[typeof(BrowsableAttribute)];
            attr.GetType().GetField("browsable", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(attr, value);
        }

        /// <summary>
        /// Uses the same technique on the private description field of DescriptionAttribute,
        /// changing the help text a property grid shows for propName.
        /// </summary>
        public static void ChangeDescriptionAttrib<T>(this T entity, string propName, string value)
        {
            DescriptionAttribute attr = (DescriptionAttribute)TypeDescriptor.GetProperties(
                entity.GetType())[propName].Attributes[typeof(DescriptionAttribute)];
            attr.GetType().GetField("description", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(attr, value);
        }

        /// <summary>
        /// GetFields does not return private fields declared in base classes, so this walks
        /// BaseType up to object and appends each level's fields. A type whose base is object
        /// returns its own GetFields result directly.
        /// </summary>
        public static FieldInfo[] GetFieldInfosIncludingBaseClasses(Type type, BindingFlags bindingFlags)
        {
            FieldInfo[] fieldInfos = type.GetFields(bindingFlags);

            // If this class doesn't have a base, don't waste any time  
            if (type.BaseType == typeof(object))
            {
                return fieldInfos;
            }
            else
            {   // Otherwise, add the fields of the base classes  

                List<FieldInfo> fieldInfoList = new List<FieldInfo>(fieldInfos);
                while (type.BaseType != typeof(object))
                {
                    type = type.BaseType;
                    fieldInfos = type.GetFields(bindingFlags);

                    for (int i = 0; i < fieldInfos.Length; i++)
                    {
                        // Add this FieldInfo to the list
                        // only if it is not already in the list

                        bool found = false;
                        // Inherited public or protected fields are already reported at a lower
                        // level. For C : B : A with B declaring field f, C's list already holds
                        // B.f, so the pass over B matches declaring type and name and skips it.
                        for (int j = 0; j < fieldInfoList.Count; j++)
                        {
                            if (fieldInfoList[j].DeclaringType == fieldInfos[i].DeclaringType &&
                                fieldInfoList[j].Name == fieldInfos[i].Name)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            fieldInfoList.Add(fieldInfos[i]);
                        }
                    }
                }
                return fieldInfoList.ToArray();
            }
        }

        /// <summary>
        /// Manifest resource names use dots where folders appear, so "Data\\a.txt" becomes
        /// "Data.a.txt", or "&lt;assembly name&gt;.Data.a.txt" with the prefix, looked up in the
        /// assembly holding this code. A name that matches no resource gives a null stream, and the
        /// StreamReader constructor throws.
        /// </summary>
        public static string LoadResource(string textFileName, bool useAssemblyPrefix = true)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            var res = textFileName.Replace("\\", ".");
            string assemblyName = res;
            if (useAssemblyPrefix)
            {
                assemblyName = String.Format("{0}.{1}", asm.GetName().Name, res);
            }
            using (Stream stream = asm.GetManifestResourceStream(assemblyName))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Moves the value to a multiple of ten toward positive infinity by working on its
        /// magnitude: 23 gives 30, and -23 gives 20 negated, which is -20.
        /// </summary>
        public static float RoundUp(this float toRound)
        {
            bool isNegative = toRound < 0.0f;
            float inp = toRound < 0 ? -1.0f * toRound : toRound;

            float res = (10.0f - inp % 10) + inp;
            if (isNegative) res = inp - inp % 10;
            return isNegative ? -1.0f * res : res;
        }
        /// <summary>
        /// Mirrors RoundUp, moving toward negative infinity: 23 gives 20, and -23 gives -30.
        /// </summary>
        public static float RoundDown(this float toRound)
        {
            bool isNegative = toRound < 0.0f;
            float inp = toRound < 0 ? -1.0f * toRound : toRound;

            float res = inp - inp % 10;
            if (isNegative) res = (10.0f - inp % 10) + inp;
            return isNegative ? -1.0f * res : res;
        }

        /// <summary>
        /// Truncates rather than rounds to digit decimals by scaling, casting to int and scaling
        /// back. For 1.23789 with digit 3, the value becomes 1237.89, then 1237, then 1.237;
        /// negative values truncate toward zero.
        /// </summary>
        public static float Round(this float value, int digit = 3)
        {
            var rndBasis = (int)Math.Pow(10, digit);
            return (float)((int)(value * rndBasis)) / rndBasis;
        }
        /// <summary>
        /// Rounds value / rndto with Math.Round, whose default sends ties to the even integer,
        /// multiplies back and then adds one more rndto. With the default 10, 23 gives round(2.3) =
        /// 2, so 20 + 10 = 30, and 25 gives round(2.5) = 2, also 30.
        /// </summary>
        public static float RoundOff(this float value, float rndto = 10)
        {
            return (float)Math.Round(value / rndto) * rndto + rndto;
        }

    }

    public class XglStringComparer : IEqualityComparer<String>
    {
        /// <summary>
        /// Both strings are trimmed and lowercased under the current culture, so " Abc" equals "abc
        /// "; a null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(String x, String y)
        {
            return x.Trim().ToLower() == y.Trim().ToLower();
        }

        public int GetHashCode(String obj)
        {
            return int.Parse(obj).ToString().GetHashCode();
        }
    }

}
