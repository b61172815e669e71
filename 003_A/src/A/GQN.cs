/*
 * Builds every combination of a schedule's parameter values as NWN entries, then checks and
 * applies one entry's values to the open project and writes a label for it into a ProjectsItem.
 * The builder walks the schedule variables in key order and grows a product of values. The check
 * step clears the message list and passes each non-empty field to its own setter. Each setter
 * parses the text, writes into project objects reached through the app field, and returns a
 * SchedParamStatus, so checking an entry also changes the project. Most setters finish an update
 * with YB.O(app, false), and any exception inside a setter's try block becomes FAILED.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using XGSLab.Forms;
using XGSLabGlobals.Enums;

namespace A
{
        /// <summary>
        /// Keeps only the application handle; every setter reaches the open project and its context
        /// through it, so one instance serves whatever project app currently holds.
        /// </summary>
        public class GQN
        {
        
        /// <summary>
        /// Set once in the constructor and read by every setter for Project.ctx, Project.IDProject,
        /// Module and VN.
        /// </summary>
        private IApplication app;
        public GQN(IApplication O)
        {
            this.app = O;
        }
        #region SchedParam
        /// <summary>
        /// Expects text shaped as "start:end(step)", where the end bound sits before '(' and the
        /// step inside the parentheses; a value lacking ':' or '(' throws an index error here.
        /// </summary>
        private string[] SweepValues(SchedVariable variable)
        {
            int index = 0;
            List<string> list = new List<string>();
            // The text before ':' is the start; the text after it is split at '(' into the end
            // bound and the step, and the step's closing ')' is stripped.
            var split = variable.Value.ToString().Split(':');//Split the sweep value
            var start = split[0];
            list.Add(start);
            var subsplit = split[1].Split('(');
            start = subsplit[0];
            list.Add(start);
            var end = subsplit[1].Replace(")", "");
            list.Add(end);
            double value_start;
            // The TryParse results are not checked, so a part that does not parse counts as 0.
            var ret_start = double.TryParse(list[0], out value_start);
            double value_end;
            var ret_end = double.TryParse(list[1], out value_end);
            double value_step;
            var ret_step = double.TryParse(list[2], out value_step);
            // The size is floor((end - start) / step) + 1; for "0:25(10)" that is floor(2.5) + 1 =
            // 3 slots.
            var output = new string[(int)(Math.Floor((value_end - value_start) / (value_step)) + 1)];
            var counter = value_start;
            // Values are written only while below the end bound; with "0:25(10)" the loop writes
            // 0, 10 and 20 and stops when the counter reaches 30.
            while (counter < value_end)
            {
                output[index] = counter.ToString();//Asign the value into the array
                index++;
                counter += value_step;//Increse the counter
            }
            return output;
        }
        //=============================================================================================
        /// <summary>Adds all sched params with IDs </summary>
        /// <param name="O">Array of ItemVariable that must contain all the scheduling lines</param>
        // Fill the Scheduling with proper parameters for Graounding Grids
        public List<NWN> O(List<SchedVariable> O)
        {
            // Holds how many combinations existed before the current variable was applied; it is
            // the stride in the index j + i * count.
            int count = 0;
            string[] split;
            string[] IFreq2;
            string[] EnergyVars;
            string[] RHOMax1;
            string[] RLMax1;
            string[] MultiTag;
            string currentName;
            string Bi;
            string Moveon;
            // Holds a text label ending in ';' for each entry; both lists grow and are overwritten
            // together, so position k in one matches position k in the other.
            List<string> list = new List<string>();
            List<string> listCopy = new List<string>();
            // Each NWN takes eight strings in the order OnTag, OffTag, Frequency, Energisation,
            // StrikingDistance, UniformSoilRho, Impedance, Multilayer, as the copy calls below
            // show.
            NWN entry = new NWN();
            List<NWN> entries = new List<NWN>();
            List<NWN> entriesCopy = new List<NWN>();
            // Variables are applied in ascending key order, so each later variable copies the
            // whole current set once per extra value; a second variable with the same key
            // multiplies the set again.
            foreach (SchedVariable item in O.OrderBy(v => v.Key))
            {//Go one by one in the for
                // A null value stops the whole walk and returns the entries built so far, which is
                // empty only when the null comes first.
                if (item.Value == null) return entries;//If Null return the empty list
                if (item.Key == SchedParamTyp.OnTag)
                {
                    // On tags are split at '|' and each becomes a new entry holding only OnTag;
                    // they are appended, not multiplied, with what already exists.
                    split = (item.Value.ToString()).Split('|');
                    //Create Projects itmes
                    for (int i = 0; i < split.GetLength(0); i++)
                    {
                        list.Add(split[i] + ";");
                        entry = new NWN(split[i], "","","", "","","", "");
                        entries.Add(entry);
                    }
                }
                if ((item.Key == SchedParamTyp.OffTag))
                {
                    // Off tags are appended the same way, one entry per '|' part holding only
                    // OffTag, after any on-tag entries.
                    split = (item.Value.ToString()).Split('|');
                    for (int i = 0; i < split.GetLength(0); i++)
                    {
                        list.Add(split[i] + ";");
                        entry = new NWN("", split[i], "", "", "", "", "", "");
                        entries.Add(entry);
                    }
                }
                // Worked product: with entries [A, B] and value "50|60", count is 2, the
                // duplication adds A and B again, then i=0 tags indices 0 and 1 with 50 and i=1
                // tags indices 2 and 3 with 60, giving 4 entries.
                if ((item.Key == SchedParamTyp.Frequency))
                {
                    count = list.Count();
                    // The snapshot must be taken before duplication, because the loops below both
                    // append to and overwrite list and entries.
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag,ST.Frequency,ST.Energisation, ST.StrikingDistance,ST.UniformSoilRho,ST.Impedance,ST.Multilayer));
                    }
                    IFreq2 = new string[1];
                    // Text with ':', '(' and ')' is read as a sweep through SweepValues; any other
                    // text is a '|' list, so "50|60" gives two values and "50" gives one.
                    if ((item.Value.ToString().Contains(":")) && (item.Value.ToString().Contains("(")) && item.Value.ToString().Contains(")"))
                    {//Is a Sweep
                        IFreq2 = SweepValues(item);
                    }
                    else
                    {//Is a set of values
                        IFreq2 = item.Value.ToString().Split('|');
                    }
                    // Starts at 1 because the existing block already serves the first value; n
                    // values leave n blocks of count items each.
                    for (int i = 1; i < IFreq2.GetLength(0); i++)
                    {//Duplicate Variables
                        list.AddRange(listCopy);
                        entries.AddRange(entriesCopy);
                    }
                    for (int i = 0; i < IFreq2.GetLength(0); i++)
                    {//Copy values
                        // With nothing built yet, count is 0 and each value becomes a fresh entry
                        // instead of tagging an existing one.
                        if (count > 0)
                        {//Ready to Duplicate projects
                            for (int j = 0; j < count; j++)
                            {
                                list[j + i * count] = list[j + i * count] + IFreq2[i] + ";";
                                // The new entry keeps only OnTag and OffTag from the old one plus
                                // this frequency; every other field is written as an empty string.
                                entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, IFreq2[i], "", "", "", "", "");//Only Freq
                            }
                        }
                        else
                        {
                            list.Add(IFreq2[i] + ";");
                            entry = new NWN("", "", IFreq2[i], "", "", "", "","");//Only Freq
                            entries.Add(entry);
                        }
                    }
                }
                if ((item.Key == SchedParamTyp.StrikingDistance))
                {
                    count = list.Count();
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag, ST.Frequency, ST.Energisation, ST.StrikingDistance, ST.UniformSoilRho, ST.Impedance, ST.Multilayer));
                    }
                    EnergyVars = new string[1];
                    // Striking distance is always read as a '|' list; no sweep form is recognised
                    // for it.
                    EnergyVars = item.Value.ToString().Split('|');
                    for (int i = 1; i < EnergyVars.GetLength(0); i++)
                    {//Duplicate Variables
                        list.AddRange(listCopy);
                        entries.AddRange(entriesCopy);
                    }
                    for (int i = 0; i < EnergyVars.GetLength(0); i++)
                    {//Copy values
                        if (count > 0)
                        {//Ready to Duplicate projects
                            for (int j = 0; j < count; j++)
                            {
                                list[j + i * count] = list[j + i * count] + EnergyVars[i] + ";";
                                // Keeps only OnTag and OffTag from the old entry; the striking
                                // distance is set and the other fields are written empty.
                                entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, "", "", EnergyVars[i], "", "", "");//Only Striking
                            }
                        }
                        else
                        {
                            list.Add(EnergyVars[i] + ";");
                            entry = new NWN("", "", "", "", EnergyVars[i], "", "","");
                            entries.Add(entry);
                        }
                    }
                }
                if ((item.Key == SchedParamTyp.UniformSoilRho))
                {
                    count = list.Count();
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag, ST.Frequency, ST.Energisation, ST.StrikingDistance, ST.UniformSoilRho, ST.Impedance, ST.Multilayer));
                    }
                    RHOMax1 = new string[1];
                    // Same sweep test as frequency, so "100:400(100)" expands through SweepValues
                    // and "100|200" is a plain list.
                    if ((item.Value.ToString().Contains(':')) && (item.Value.ToString().Contains('(')) && item.Value.ToString().Contains(')'))
                    {//Is a Sweep
                        RHOMax1 = SweepValues(item);
                    }
                    else
                    {//Is a set of values
                        RHOMax1 = item.Value.ToString().Split('|');
                    }
                    for (int i = 1; i < RHOMax1.GetLength(0); i++)
                    {//Duplicate Variables
                        list.AddRange(listCopy);
                        entries.AddRange(entriesCopy);
                    }
                    for (int i = 0; i < RHOMax1.GetLength(0); i++)
                    {//Copy values
                        if (count > 0)
                        {//Ready to Duplicate projects
                            for (int j = 0; j < count; j++)
                            {
                                list[j + i * count] = list[j + i * count] + RHOMax1[i] + ";";
                                // Keeps tags, frequency, energisation and striking distance, sets
                                // the soil resistivity, and writes impedance and multilayer as
                                // empty.
                                entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, entries[j + i * count].Frequency, entries[j + i * count].Energisation, entries[j + i * count].StrikingDistance, RHOMax1[i], "", "");//Only Soil RHO
                            }
                        }
                        else
                        {
                            list.Add(RHOMax1[i] + ";");
                            entry = new NWN("", "","","","",RHOMax1[i],"","");
                            entries.Add(entry);
                        }
                    }
                }
                if ((item.Key == SchedParamTyp.Impedance))
                {
                    count = list.Count();
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag, ST.Frequency, ST.Energisation, ST.StrikingDistance, ST.UniformSoilRho, ST.Impedance, ST.Multilayer));
                    }
                    RLMax1 = new string[1];
                    // Only text containing '(' is handled; without it this variable adds and
                    // changes nothing.
                    if (item.Value.ToString().Contains('('))
                    {//Is a Sweep
                        // The targets before the first '(' are split at '|' and the text after it,
                        // closing ')' included, is reattached to each: "S1|S2(5)" gives "S1(5)"
                        // and "S2(5)", while the labels get only "S1;" and "S2;".
                        currentName = item.Value.ToString().Split('(')[0];
                        Bi = item.Value.ToString().Split('(')[1];
                        RLMax1 = currentName.Split('|');
                        for (int i = 1; i < RLMax1.GetLength(0); i++)
                        {//Duplicate Variables
                            list.AddRange(listCopy);
                            entries.AddRange(entriesCopy);
                        }
                        for (int i = 0; i < RLMax1.GetLength(0); i++)
                        {//Copy values
                            if (count > 0)
                            {//Ready to Duplicate projects
                                for (int j = 0; j < count; j++)
                                {
                                    list[j + i * count] = list[j + i * count] + RLMax1[i] + ";";
                                    // Keeps every field before impedance, sets impedance, and
                                    // writes multilayer as empty.
                                    entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, entries[j + i * count].Frequency, entries[j + i * count].Energisation, entries[j + i * count].StrikingDistance, entries[j + i * count].UniformSoilRho, RLMax1[i] + "(" + Bi,"");//Only Impedance Max
                                }
                            }
                            else
                            {
                                list.Add(RLMax1[i] + ";");
                                entry = new NWN("", "", "", "", "", "", RLMax1[i] + "(" + Bi , "");
                                entries.Add(entry);
                            }
                        }
                    }
                }
                if ((item.Key == SchedParamTyp.Multilayer))
                {
                    count = list.Count();
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag, ST.Frequency, ST.Energisation, ST.StrikingDistance, ST.UniformSoilRho, ST.Impedance, ST.Multilayer));
                    }
                    MultiTag = new string[1];
                    // Multilayer values are always a '|' list; each part is kept whole, including
                    // any '&' or ';' inside it.
                    MultiTag = item.Value.ToString().Split('|');//Is a set of values
                    for (int i = 1; i < MultiTag.GetLength(0); i++)
                    {//Duplicate Variables
                        list.AddRange(listCopy);
                        entries.AddRange(entriesCopy);
                    }
                    for (int i = 0; i < MultiTag.GetLength(0); i++)
                    {//Copy values
                        if (count > 0)
                        {//Ready to Duplicate projects
                            for (int j = 0; j < count; j++)
                            {
                                list[j + i * count] = list[j + i * count] + MultiTag[i] + ";";
                                // Keeps all existing fields and sets only the multilayer text.
                                entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, entries[j + i * count].Frequency, entries[j + i * count].Energisation, entries[j + i * count].StrikingDistance, entries[j + i * count].UniformSoilRho, entries[j + i * count].Impedance, MultiTag[i]);//Only Multi Tag
                            }
                        }
                        else
                        {
                            list.Add(MultiTag[i] + ";");
                            entry = new NWN("", "", "", "", "", "", "", MultiTag[i]);
                            entries.Add(entry);
                        }
                    }
                }//End Treatment
                if ((item.Key == SchedParamTyp.Energisation))
                {
                    count = list.Count();
                    listCopy = new List<string>();
                    foreach (string ST in list)
                    {//Init the temp list
                        listCopy.Add(ST);
                    }
                    entriesCopy = new List<NWN>();
                    foreach (NWN ST in entries)
                    {//Init the temp list
                        entriesCopy.Add(new NWN(ST.OnTag, ST.OffTag, ST.Frequency, ST.Energisation, ST.StrikingDistance, ST.UniformSoilRho, ST.Impedance, ST.Multilayer));
                    }

                    IFreq2 = new string[1];
                    // Like impedance, energisation is handled only when the text has '('; the part
                    // before it lists '|'-separated targets and the part after it is reattached to
                    // each.
                    if (item.Value.ToString().Contains('('))
                    {//Is a Sweep
                        currentName = item.Value.ToString().Split('(')[0];
                        Moveon = item.Value.ToString().Split('(')[1];
                        IFreq2 = currentName.Split('|');

                        for (int i = 1; i < IFreq2.GetLength(0); i++)
                        {//Duplicate Variables
                            list.AddRange(listCopy);
                            entries.AddRange(entriesCopy);
                        }
                        for (int i = 0; i < IFreq2.GetLength(0); i++)
                        {//Copy values
                            if (count > 0)
                            {//Ready to Duplicate projects
                                for (int j = 0; j < count; j++)
                                {
                                    list[j + i * count] = list[j + i * count] + IFreq2[i] + ";";
                                    // Keeps tags and frequency, sets energisation, and writes
                                    // striking distance, soil, impedance and multilayer as empty.
                                    entries[j + i * count] = new NWN(entries[j + i * count].OnTag, entries[j + i * count].OffTag, entries[j + i * count].Frequency,IFreq2[i]+"("+Moveon,"", "", "", "");//Only Energisation
                                }
                            }
                            else
                            {
                                list.Add(IFreq2[i] + ";");
                                entry = new NWN("", "", "", IFreq2[i] + "(" + Moveon, "", "", "", "");
                                entries.Add(entry);
                            }
                        }
                    }
                }
            }
            // The labels in list are built alongside but only the NWN entries are returned.
            return (entries);
        }
        
 
        /// <summary>
        /// Verifies the scheduled values and collects the errors
        /// </summary>
        public void O(ProjectsItem O, NWN AN, List<MessageEntry> NN)
        {// Verify the Sched fill and return any OnTag or OffTag problems, including negatives and over Max times
            // Cleared first, so after the call the list holds only the problems found for this one
            // entry.
            NN.Clear();
            // Empty fields are skipped; each non-empty field goes to its setter, which writes to
            // the project while it checks.
            if (AN.OnTag != "")
            {
                List<String> sites = new List<string>();
                // The true flag marks an on tag; the setter fills sites with names it could not
                // match, and only a NOT_FOUND status turns them into messages.
                if (this.O(AN.OnTag, ref sites, true) == SchedParamStatus.NOT_FOUND)
                {
                    foreach (string st in sites)
                    {
                        NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.OnTagNotFound.ToString(), st));
                    }
                }
            }
            if (AN.OffTag != "")
            {
                List<String> sites = new List<string>();
                // Same as the on tag but with the flag false, and each unmatched name is reported
                // as an off-tag error.
                if (this.O(AN.OffTag, ref sites, false) == SchedParamStatus.NOT_FOUND)
                {
                    foreach (string st in sites)
                    {
                        NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.OffTagNotFound.ToString(), st));
                    }
                }
            }
            if (AN.Frequency != "")
            {
                // A frequency that does not parse as a number is reported once under a fixed
                // label; other statuses add nothing.
                var ISV25 = XN(AN.Frequency);
                String s3 = "Switching Frequency";
                if (ISV25 == SchedParamStatus.NOT_VALID)
                {//Not valid
                    NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), s3));
                }


            }
            if ((AN.Energisation != ""))
            {
                SchedParamStatus ISV30;
                List<string> rows = new List<string>();
                List<string> items = new List<string>();
                // The field must contain '(': the text before it is the target passed to the
                // setter, and the text after it, with ')' removed, is the value.
                string currentName = AN.Energisation.Split('(')[0];
                string Bi = (AN.Energisation.Split('(')[1]).Replace(")", "");
                // NOT_FOUND reports the unmatched sites gathered in rows; NOT_VALID reports the
                // entries gathered in items.
                ISV30 = this.O(Bi, currentName, ref rows, ref items);
                if (ISV30 == SchedParamStatus.NOT_FOUND)
                {//Not Found
                    foreach (string st in rows)
                    {
                        NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotFoundSite.ToString(), st));
                    }
                }
                else
                {
                    if (ISV30 == SchedParamStatus.NOT_VALID)
                    {//Not valid
                        foreach (string st in items)
                        {
                            NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), st));
                        }
                    }

                }
            }
            if ((AN.StrikingDistance != ""))
            {
                // Striking distance is parsed and stored by the single-string setter; only
                // NOT_VALID produces a message.
                var ISV35 = this.O(AN.StrikingDistance);
                String s8 = "Striking Distance";
                if (ISV35 == SchedParamStatus.NOT_VALID)
                {//Not valid
                    NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), s8));
                }


            }
            if ((AN.UniformSoilRho != ""))
            {
                // The soil text may hold "rho;epsr"; see the soil setter for how each part is
                // used.
                var ISV40 = this.AN(AN.UniformSoilRho);
                String s9 = "Uniform Soil Rho";
                if (ISV40 == SchedParamStatus.NOT_VALID)
                {//Not valid
                    NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), s9));
                }


            }
            if ((AN.Impedance != ""))
            {
                SchedParamStatus ISV45;
                List<string> rows = new List<string>();
                List<string> items = new List<string>();
                // Split the same way as energisation, but handed to the impedance setter, which
                // reads the value in "rejim" form.
                string currentName = AN.Impedance.Split('(')[0];
                string Bi = (AN.Impedance.Split('(')[1]).Replace(")", "");
                ISV45 = this.AN(Bi, currentName, ref rows, ref items);
                if (ISV45 == SchedParamStatus.NOT_FOUND)
                {//Not Found
                    foreach (string st in rows)
                    {
                        NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotFoundSite.ToString(), st));
                    }
                }
                else
                {
                    if (ISV45 == SchedParamStatus.NOT_VALID)
                    {//Not valid
                        foreach (string st in items)
                        {
                            NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), st));
                        }
                    }

                }
            }
            if ((AN.Multilayer != ""))
            {
                // The multilayer setter adds soil layers while it checks, so calling this twice
                // for the same project adds them twice.
                var ISV50 = this.NN(AN.Multilayer);
                String s11 = "Multilayer";
                if (ISV50 == SchedParamStatus.NOT_VALID)
                {//Not valid
                    NN.Add(new MessageEntry(MessageKind.Error, ErrorScheduling.NotValidValue.ToString(), s11));
                }


            }

        }
        // This class will fill the Sched Line in the active project
        public void O(ProjectsItem O, NWN AN)
        {// ALways need to verify the parameters
            // Fillt the all the needed dimensions
            if (AN.OnTag != "")
            {
                // When ParamValues already has text, the string from GDN.O(5810) is appended
                // before the next part.
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // The tag then replaces the whole of ParamValues, and the following Replace calls
                // likewise assign from AN.OnTag rather than append.
                O.ParamValues = AN.OnTag;
                if (AN.OnTag.Contains(";"))
                {
                    O.ParamValues = AN.OnTag.Replace(',', '_');
                }
                if (AN.OnTag.Contains("|"))
                {
                    O.ParamValues = AN.OnTag.Replace(';', '_');
                }
            }
            if (AN.OffTag != "")
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // Same as the on tag: the off tag replaces ParamValues instead of being appended.
                O.ParamValues = AN.OffTag;
                if (AN.OffTag.Contains(";"))
                {
                    O.ParamValues = AN.OffTag.Replace(',', '_');
                }
                if (AN.OffTag.Contains("|"))
                {
                    O.ParamValues = AN.OffTag.Replace(';', '_');
                }
            }
            if (AN.Frequency != "")
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // Frequency is appended as it stands, without any character replacement.
                O.ParamValues += AN.Frequency;
            }
            if ((AN.Energisation != ""))
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // Splits at '(' and strips ')' from each part before joining, so "S1(5)" becomes
                // "S15"; any ';' then becomes '_'.
                string[] tempVar = AN.Energisation.Split('(');
                string tin = "";
                for (int i = 0; i < tempVar.GetLength(0); i++)
                {
                    tin = tin + tempVar[i].Replace(")", "");
                }
                O.ParamValues += tin.Replace(';', '_');
            }
            if ((AN.StrikingDistance != ""))
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                O.ParamValues += AN.StrikingDistance;
            }
            if ((AN.UniformSoilRho != ""))
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                O.ParamValues += AN.UniformSoilRho.Replace(';', '_');
            }
            if ((AN.Impedance != ""))
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // Only the target before the first '(' goes into the label; the value in
                // parentheses is left out.
                string tin = AN.Impedance.Split('(')[0];
                O.ParamValues += tin.Replace(';', '_');
            }
            if ((AN.Multilayer != ""))
            {
                if (O.ParamValues != "")
                {
                    O.ParamValues = O.ParamValues + GDN.O(5810);
                }
                // Only the text before the first ';' is kept, so "Constant&100;5;2" contributes
                // "Constant&100".
                string tin = AN.Multilayer.Split(';')[0];
                O.ParamValues += tin.Replace(';', '_');
            }
        }
        /// <summary>
        /// Will be used with SchedParam, since both (Active Project and SchedParam have the same project properties)
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus O(string O)
        {//Verify the values for the Striking Values
            // Empty text returns OK without touching the project; a null context sets FAILED, but
            // the code below still runs and may overwrite it.
            SchedParamStatus result = SchedParamStatus.OK;
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                if (O != "")
                {
                    double value;
                    // Fetches the shield parameters through UFX.iv with the project context and 1,
                    // before the value is parsed.
                    ShieldParams lsi = UFX.iv(app.Project.ctx, 1);
                    if (double.TryParse(O, out value))
                    {
                        // A parsed number is stored as StrikeDist and saved through YB.O; text
                        // such as "abc" gives NOT_VALID and nothing changes.
                        result = SchedParamStatus.UPDATED;
                        lsi.StrikeDist = value;
                        YB.O(app, false);
                    }
                    else
                    {
                        result = SchedParamStatus.NOT_VALID;
                    }
                }
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }
        }
        /// <summary>
        /// Will be used with SchedParam, since both (Active Project and SchedParam have the same project properties)
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus AN(string O)
        {//Verify the values for the additional soils
            SchedParamStatus result = SchedParamStatus.OK;
            // The text is "rho" or "rho;epsr"; only the first two ';' parts are read, so "100;10"
            // gives resistivity 100 and permittivity 10.
            string[] tempRHO = O.Split(';');
            string tempRHOd;
            string tempEPSRd = "";
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                tempRHOd = tempRHO[0];
                if (tempRHO.GetLength(0) > 1)
                {
                    tempEPSRd = tempRHO[1];
                }

                if (tempRHOd != "")
                {
                    double valueRHO = 0.0;
                    double valueEPSR = 0.0;
                    SoilParameter lsk = YB.ksg(app);
                    ProjectVariable lsx = YB.krx(app);
                    YB.ktg(app);
                    // Without a second part, or when it does not parse, the permittivity stays at
                    // the project's current value, or 6 when that value is 0.
                    valueEPSR = (lsk.epsre_hf == 0) ? 6 : lsk.epsre_hf;
                    // The project frequency is copied into app.VN because it is the frequency
                    // passed to VQN.O below.
                    app.VN = lsx.od_Fq;
                    double valueEPSRd;
                    if (double.TryParse(tempEPSRd, out valueEPSRd))
                    {
                        valueEPSR = valueEPSRd;
                    }
                    // Only a parsable resistivity changes anything; then the soil is set to one
                    // layer in one zone before the values are written.
                    if (double.TryParse(tempRHOd, out valueRHO))
                    {
                        result = SchedParamStatus.UPDATED;
                        lsk.SoilModelLayer = 1;
                        lsk.SoilModelZone = 1;
                        lsk.rhoe_lf = valueRHO;
                        lsk.epsre_hf = valueEPSR;
                        // VQN.O is called twice with the same arguments, once for Rho and once for
                        // Eps, both built from the low-frequency resistivity, the permittivity,
                        // the current CalcModel and app.VN.
                        lsk.rhoe_eff = VQN.O(app, lsk.rhoe_lf, lsk.epsre_hf, (SoilFreqDep)lsk.CalcModel, app.VN).Rho;
                        lsk.epsre_eff = VQN.O(app, lsk.rhoe_lf, lsk.epsre_hf, (SoilFreqDep)lsk.CalcModel, app.VN).Eps;
                        YB.O(app, false);
                    }
                    else
                    {
                        // An unparsable resistivity gives NOT_VALID; an empty resistivity part
                        // leaves the result at OK.
                        result = SchedParamStatus.NOT_VALID;
                    }
                }
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }

        }
        /// <summary>
        /// Will be used with SchedParam, since both (Active Project and SchedParam have the same project properties)
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus NN(string O)
        {//Verify the values for the additional soils
            SchedParamStatus result = SchedParamStatus.OK;
            // Expected form is "Model&rho;eps;h&rho;eps;h...": the first '&' part names the
            // frequency model and each later part is one layer.
            string[] numbersToAdd = O.Split('&');
            SoilParameter lsk = YB.ksg(app);
            List<SoilLayerItems> ltk = new List<SoilLayerItems>();
            SoilLayerItems layer;
            int layerIndex = 1;
            double depth = 0.0;
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                // YB.ktg and VQN.NN are called before any layer is parsed, so they run even when
                // the text later turns out not to be valid.
                YB.ktg(app);
                VQN.NN(app);
                string partaModel = numbersToAdd[0];
                for (int i = 1; i < numbersToAdd.Length; i++)
                {
                    string[] tempval = numbersToAdd[i].Split(';');//Separate the values of the layers
                    if (numbersToAdd.GetLength(0) < 3)
                    { result = SchedParamStatus.NOT_VALID; return result; }
                    string partaLayer_lf = tempval[0];
                    string partaLayer_hf = tempval[1];
                    string partaLayer_h = tempval[2];
                    double val1RHO_LF;
                    double valEPSR_HF;
                    double valH;
                    // All three numbers must parse and none may be 0; the first bad layer returns
                    // NOT_VALID at once, and layers already added stay in SoilLayerItems.Local.
                    if (double.TryParse(partaLayer_lf, out val1RHO_LF) && double.TryParse(partaLayer_hf, out valEPSR_HF) && double.TryParse(partaLayer_h, out valH))
                    {
                        if (val1RHO_LF == 0 || valEPSR_HF == 0 || valH == 0)
                        { result = SchedParamStatus.NOT_VALID; return result; }
                    }
                    else
                    { result = SchedParamStatus.NOT_VALID; return result; }
                    // Depth accumulates layer thicknesses, so thicknesses 2 and 3 give z values 2
                    // and 5.
                    depth += valH;
                    layer = new SoilLayerItems();
                    // Every layer goes into zone 1 of the current project, numbered from 1 in the
                    // order given.
                    layer.IDProject = app.Project.IDProject;
                    layer.idx = layerIndex;
                    layer.IDZone = 1;
                    layer.Rho_lf = val1RHO_LF;
                    layer.Epsr_hf = valEPSR_HF;
                    layer.h = valH;
                    layer.z = depth;
                    layerIndex++;
                    // Layers are added to the context's Local collection only; this method does
                    // not call YB.O.
                    app.Project.ctx.SoilLayerItems.Local.Add(layer);
                }
            
                // Reads back every layer in Local, including any that were there before this call.
                ltk = app.Project.ctx.SoilLayerItems.Local.ToList();
                VQN.NN(app);
                // One layer in total keeps the single-layer model; two or more switch
                // SoilModelLayer to 2.
                if (ltk.Count < 2)
                {
                    lsk.SoilModelLayer = 1;
                }
                else
                { lsk.SoilModelLayer = 2; }
                // The model name must match a SoilFreqDep name exactly; "Constant" to
                // "AlipioVisacro" map to CalcModel 0 to 4, and any other name leaves CalcModel
                // unchanged.
                if (partaModel == SoilFreqDep.Constant.ToString())
                {
                    lsk.CalcModel = 0;
                }
                else if (partaModel == SoilFreqDep.Messier.ToString())
                {
                    lsk.CalcModel = 1;
                }
                else if (partaModel == SoilFreqDep.VisacroPortela.ToString())
                {
                    lsk.CalcModel = 2;
                }
                else if (partaModel == SoilFreqDep.Portela.ToString())
                {
                    lsk.CalcModel = 3;
                }
                else if (partaModel == SoilFreqDep.AlipioVisacro.ToString())
                {
                    lsk.CalcModel = 4;
                }
                lsk.SoilModelZone = 1;
                // The summary soil values are taken from the first layer in Local, which is not
                // necessarily one added by this call.
                lsk.rhoe_lf = ltk[0].Rho_lf;
                lsk.epsre_hf = ltk[0].Epsr_hf;
                lsk.rhoe_eff = ltk[0].Rho_eff;
                lsk.epsre_eff = ltk[0].Epsr_eff;
                VQN.AN(app);
                VQN.NN(app);
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }

        }
       
        /// <summary>
        /// Applies an on or off tag, chosen by the flag, to the sites named in the text, filling
        /// the list with names that could not be matched.
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus O(string O, ref List<string> AN, bool NN = false)
        {
            SchedParamStatus result = SchedParamStatus.OK;
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                if (app.Project.IsOpen == false)
                { result = SchedParamStatus.FAILED; }
                // Empty text returns FAILED rather than OK, unlike the other setters.
                if (O != "")
                {
                    // Without ';' or '|' the whole text is one site; with ';' it is split at ',';
                    // with '|' it is split at ';', which replaces any ',' split.
                    string[] site = new string[] { O };
                    if (O.Contains(";"))
                    {
                        site = O.Split(',');
                    }
                    if (O.Contains("|"))
                    {
                        site = O.Split(';');
                    }
                    // The module decides whether BVN.AN or BVN.O handles the sites; both get the
                    // site array, the not-found list and the flag, and YB.O runs after either.
                    if (app.Module == XGSLabModule.RModuleSurge)
                    {
                        SchedParamStatus result1 = BVN.AN(app, site, ref AN, NN);
                        YB.O(app, false);
                    }
                    else
                    {
                        result = BVN.O(app, site, ref AN, NN);
                        YB.O(app, false);
                    }

                }
                else
                { result = SchedParamStatus.FAILED; }
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }

        }
        // Sets the switching frequency
        public XGSLabGlobals.Enums.SchedParamStatus XN(string O)
        {//Verify the value for the switching frequency
            // Empty text returns OK; a null context sets FAILED, though the try block still runs.
            SchedParamStatus result = SchedParamStatus.OK;

            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                if (O != "")
                {
                    double value;
                    ProjectVariable lsx = YB.krx(app);

                    // A parsed number becomes the project's od_Fq, the same value the soil setter
                    // copies into app.VN; unparsable text gives NOT_VALID.
                    if (double.TryParse(O, out value))
                    {
                        result = SchedParamStatus.UPDATED;
                        lsx.od_Fq = value;
                        YB.O(app, false);
                    }
                    else
                    {
                        result = SchedParamStatus.NOT_VALID;
                    }
                }
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }
        }
        /// <summary>
        /// Will be used with SchedParam, since both (Active Project and SchedParam have the same project properties)
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus O(string O, string AN, ref List<string> NN, ref List<string> XN)
        { //Verify the values for the select the value to change
            SchedParamStatus result = SchedParamStatus.OK;
            string site;
            string factor;
            string dimension;
            // A target containing '|' is split at ';' into site, factor and an optional dimension
            // defaulting to "Jes"; otherwise the whole text is the site, the factor "Z" and the
            // dimension "Jes".
            string[] actions = AN.Split(';');
            if (AN.Contains("|"))
            {
                site = actions[0];
                factor = actions[1];
                if (actions.Length > 2) { dimension = actions[2]; }
                else
                { dimension = "Jes"; }
            }
            else
            {
                site = AN;
                factor = "Z";
                dimension = "Jes";
            }
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                if (O != "")
                {
                    System.Numerics.Complex valComplex;
                    // The value is "magnitude∠angle"; without '∠' the angle is 0, and an angle
                    // that does not parse makes double.Parse throw, which ends as FAILED.
                    string[] tom = O.Split('∠');
                    double seeVC;
                    var valueNumberParce = double.TryParse(tom[0], out seeVC);//Sepparate Number from Angle
                    double val7VC = 1;
                    double parseo = tom.Length > 1 ? double.Parse(tom[1]) : 0.0; // Get the angle
                    Conductors ltl = null;
                    List<Conductors> output = YB.ksq(app);
                    // Find the conductor in all item
                    List<Conductors> conductorsSites = new List<Conductors>();
                    // Both the magnitude and the factor must parse; if either fails, the site goes
                    // into XN and the status is NOT_VALID.
                    if (valueNumberParce && double.TryParse(factor, out val7VC))
                    {
                        result = SchedParamStatus.UPDATED;
                        // The factor scales the magnitude and the angle goes through XL.AN first;
                        // "10∠30" with factor "2" gives magnitude 20.
                        valComplex = System.Numerics.Complex.FromPolarCoordinates(seeVC * val7VC, XL.AN(parseo));
                        //Check Site First
                        conductorsSites = output.Where(a => a.SiteS == site).ToList();
                        if (conductorsSites.Count > 0)
                        {
                            ltl = conductorsSites.First();
                            // "Jes" writes the el_Jes pair and "Ees" the el_Ees pair; any other
                            // dimension writes nothing yet still returns OK.
                            if (dimension == "Jes")
                            {
                                ltl.el_Jes_Re = valComplex.Real;
                                ltl.el_Jes_Im = valComplex.Imaginary;
                            }
                            if (dimension == "Ees")
                            {
                                ltl.el_Ees_Re = valComplex.Real;
                                ltl.el_Ees_Im = valComplex.Imaginary;
                            }
                            // A match resets the status from UPDATED to OK, so callers see OK both
                            // for an applied value and for empty input.
                            result = SchedParamStatus.OK;
                        }
                        else
                        {
                            //Check End 
                            conductorsSites = output.Where(a => a.SiteE == site).ToList();
                            if (conductorsSites.Count > 0)
                            {
                                ltl = conductorsSites.First();
                                if (dimension == "Jes")
                                {
                                    ltl.el_Jee_Re = valComplex.Real;
                                    ltl.el_Jee_Im = valComplex.Imaginary;
                                }
                                if (dimension == "Ees")
                                {
                                    ltl.el_Eee_Re = valComplex.Real;
                                    ltl.el_Eee_Im = valComplex.Imaginary;
                                }
                                result = SchedParamStatus.OK;
                            }
                            else
                            {

                                // With no conductor at either end, the site is recorded for the
                                // caller and the method returns before YB.O runs.
                                NN.Add(site);
                                //Not Conductors On Site is found
                                result = SchedParamStatus.NOT_FOUND;
                                return result;
                            }
                        }
                        // Reached only after a conductor was changed, so nothing is saved on the
                        // NOT_VALID path.
                        YB.O(app, false);
                    }
                    else
                    {
                        XN.Add(site);
                        result = SchedParamStatus.NOT_VALID;
                    }
                }
                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }

        }
        /// <summary>
        /// Will be used with SchedParam, since both (Active Project and SchedParam have the same project properties)
        /// </summary>
        public XGSLabGlobals.Enums.SchedParamStatus AN(string O, string AN, ref List<string> NN, ref List<string> XN)
        { //Verify the values for the select the value to change
            SchedParamStatus result = SchedParamStatus.OK;
            string site;
            string factor;
            string dimension;
            // Parsed like the energisation target, but the defaults are factor "Zvar" and
            // dimension "Zets".
            string[] actions = AN.Split(';');
            if (AN.Contains("|"))
            {
                site = actions[0];
                factor = actions[1];
                if (actions.Length > 2)
                {
                    dimension = actions[2];
                }
                else
                {
                    dimension = "Zets";
                }
            }
            else
            {
                site = AN;
                factor = "Zvar";
                dimension = "Zets";
            }
            if (app.Project.ctx == null)
            { result = SchedParamStatus.FAILED; }
            try
            {
                if (O != "")
                {
                    System.Numerics.Complex valComplex;
                    // The value is "rejim", so "3j4" gives real 3 and imaginary 4; text without
                    // 'j' makes the index access of tom[1] throw and the call ends as FAILED.
                    string[] tom = O.Split('j');
                    double valueNumber;
                    var valueNumberParce = double.TryParse(tom[0], out valueNumber);
                    double val7VC = 1;
                    double valueNumber2 = tom.Length > 1 ? double.Parse(tom[1]) : 0.0;
                    if (valueNumberParce)
                    {
                        valueNumberParce = double.TryParse(tom[1], out valueNumber2);
                        
                    }

                    Conductors ltl = null;
                    new HG(app);
                    List<Conductors> output = YB.ksq(app);
                    // Find the conductor in all item
                    List<Conductors> conductorsSites = new List<Conductors>();
                    if (valueNumberParce && double.TryParse(factor, out val7VC))
                    {
                        result = SchedParamStatus.UPDATED;
                        // The factor scales both parts, so "3j4" with factor 2 becomes 6 + 8i.
                        valComplex = new System.Numerics.Complex(valueNumber * val7VC, valueNumber2 *val7VC);

                        //Check Site First
                        conductorsSites = output.Where(a => a.SiteS == site).ToList();
                        // The first conductor whose start site matches gets el_Zets for "Zets" or
                        // el_Zes for "Zes"; any other dimension writes nothing.
                        if (conductorsSites.Count > 0)
                        {
                            ltl = conductorsSites.First();
                            if (dimension == "Zets")
                            {
                                ltl.el_Zets_Re = valComplex.Real;
                                ltl.el_Zets_Im = valComplex.Imaginary;
                            }
                            if (dimension == "Zes")
                            {
                                ltl.el_Zes_Re = valComplex.Real;
                                ltl.el_Zes_Im = valComplex.Imaginary;
                            }
                            result = SchedParamStatus.OK;
                        }
                        else
                        {
                            //Check End 
                            conductorsSites = output.Where(a => a.SiteE == site).ToList();
                            if (conductorsSites.Count > 0)
                            {
                                ltl = conductorsSites.First();
                                if (dimension == "Zets")
                                {
                                    ltl.el_Zete_Re = valComplex.Real;
                                    ltl.el_Zete_Im = valComplex.Imaginary;
                                }
                                if (dimension == "Zes")
                                {
                                    ltl.el_Zee_Re = valComplex.Real;
                                    ltl.el_Zee_Im = valComplex.Imaginary;
                                }
                                result = SchedParamStatus.OK;
                            }
                            else
                            {
                                // An unmatched site is recorded for the caller and the method
                                // returns NOT_FOUND before saving.
                                NN.Add(site);
                                //Not Conductors On Site is found
                                result = SchedParamStatus.NOT_FOUND;
                                return result;
                            }
                        }
                        // Saved only after a conductor was changed; the NOT_VALID path records the
                        // site in XN and writes nothing.
                        YB.O(app, false);
                    }
                    else
                    {
                        XN.Add(site);
                        result = SchedParamStatus.NOT_VALID;
                    }
                }

                return result;
            }
            catch (Exception)
            { return SchedParamStatus.FAILED; }

        }
        #endregion
        /// <summary>
        /// The statistics of a schedule's parameters that XK counts as its item count (the count
        /// can differ from the grid's rows); how they are computed is in no file.
        /// </summary>
        public Dictionary<SchedParamTyp, int> GetSchedParamStats(List<SchedVariable> variables)
        {
            // Every call throws NotSupportedException, so no statistics dictionary is ever
            // returned.
            throw new NotSupportedException("GQN.GetSchedParamStats: the schedule's parameter statistics are in no file.");
        }
    }
}
