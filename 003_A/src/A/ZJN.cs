/*
 * Builds nineteen lookup tables and exposes them through read-write properties. Each table is a
 * SortedList mapping a double key to a double value. Field initializers create every list empty
 * before the constructor body runs. The constructor then appends all sample pairs through the
 * properties, so each new instance starts with the same complete tables. The class only stores the
 * tables and does no reading or interpolation of its own. The getters return the live lists, so a
 * change made through a property or on a returned list is seen by every holder of that instance.
 */
using System.Collections.Generic;

namespace A
{
    public class ZJN
    {
        /// <summary>
        /// Fills every table with hard-coded sample pairs, one Add call per pair, grouped table by
        /// table. It writes through the properties, not the fields. This works because the field
        /// initializers have already created an empty list behind each property by the time this
        /// body runs. SortedList.Add throws ArgumentException on a key already present, so a
        /// repeated key in any group stops construction. Keys are added in ascending order, so each
        /// Add lands at the end of the list and no existing entries need shifting.
        /// </summary>
        public ZJN()
        {
            // Fifteen pairs with keys from 0 to 100. Values fall from 1000 at key 0 to 80 at key
            // 5, then stay at 80 for keys 5, 10 and 100. The int literals convert implicitly to
            // double for both key and value.
            lSamplesUtp1999.Add(0, 1000);
            lSamplesUtp1999.Add(0.04, 800);
            lSamplesUtp1999.Add(0.08, 700);
            lSamplesUtp1999.Add(0.14, 600);
            lSamplesUtp1999.Add(0.2, 500);
            lSamplesUtp1999.Add(0.29, 400);
            lSamplesUtp1999.Add(0.39, 300);
            lSamplesUtp1999.Add(0.49, 220);
            lSamplesUtp1999.Add(0.64, 150);
            lSamplesUtp1999.Add(0.72, 125);
            lSamplesUtp1999.Add(1.1, 100);
            lSamplesUtp1999.Add(2, 85);
            lSamplesUtp1999.Add(5, 80);
            lSamplesUtp1999.Add(10, 80);
            lSamplesUtp1999.Add(100, 80);
            // Fifteen pairs using the same keys as the table above, from 0 to 100. Values start at
            // 1 for key 0 and fall to 0.049 at key 100. From key 2 onward the values 0.06, 0.051,
            // 0.05 and 0.049 match the tail of both later tables of this kind.
            lSamplesIhff1999.Add(0, 1);
            lSamplesIhff1999.Add(0.04, 0.96);
            lSamplesIhff1999.Add(0.08, 0.84);
            lSamplesIhff1999.Add(0.14, 0.72);
            lSamplesIhff1999.Add(0.2, 0.6);
            lSamplesIhff1999.Add(0.29, 0.443);
            lSamplesIhff1999.Add(0.39, 0.308);
            lSamplesIhff1999.Add(0.49, 0.213);
            lSamplesIhff1999.Add(0.64, 0.127);
            lSamplesIhff1999.Add(0.72, 0.102);
            lSamplesIhff1999.Add(1.1, 0.078);
            lSamplesIhff1999.Add(2, 0.06);
            lSamplesIhff1999.Add(5, 0.051);
            lSamplesIhff1999.Add(10, 0.05);
            lSamplesIhff1999.Add(100, 0.049);
            // Sixteen pairs with keys 0, then 0.05, then steps of 0.1 up to 1, then 2, 5, 10 and
            // 100. Values fall from 800 at key 0 to 80 at key 100. Keys 5 and 10 hold 86 and 85,
            // so the drop to 80 happens only at the last key.
            lSamplesUtp2010.Add(0, 800);
            lSamplesUtp2010.Add(0.05, 716);
            lSamplesUtp2010.Add(0.1, 654);
            lSamplesUtp2010.Add(0.2, 537);
            lSamplesUtp2010.Add(0.3, 415);
            lSamplesUtp2010.Add(0.4, 312);
            lSamplesUtp2010.Add(0.5, 220);
            lSamplesUtp2010.Add(0.6, 176);
            lSamplesUtp2010.Add(0.7, 150);
            lSamplesUtp2010.Add(0.8, 132);
            lSamplesUtp2010.Add(0.9, 121);
            lSamplesUtp2010.Add(1, 117);
            lSamplesUtp2010.Add(2, 96);
            lSamplesUtp2010.Add(5, 86);
            lSamplesUtp2010.Add(10, 85);
            lSamplesUtp2010.Add(100, 80);
            // Same sixteen keys as the table just filled above. Values fall from 1 at key 0 to
            // 0.049 at key 100. This table differs from the next table of this kind only at key
            // 0.1, where it holds 0.75 instead of 0.8.
            lSamplesIhff2010.Add(0, 1);
            lSamplesIhff2010.Add(0.05, 0.9);
            lSamplesIhff2010.Add(0.1, 0.75);
            lSamplesIhff2010.Add(0.2, 0.6);
            lSamplesIhff2010.Add(0.3, 0.426);
            lSamplesIhff2010.Add(0.4, 0.3);
            lSamplesIhff2010.Add(0.5, 0.2);
            lSamplesIhff2010.Add(0.6, 0.14);
            lSamplesIhff2010.Add(0.7, 0.111);
            lSamplesIhff2010.Add(0.8, 0.0936);
            lSamplesIhff2010.Add(0.9, 0.0835);
            lSamplesIhff2010.Add(1, 0.08);
            lSamplesIhff2010.Add(2, 0.06);
            lSamplesIhff2010.Add(5, 0.051);
            lSamplesIhff2010.Add(10, 0.05);
            lSamplesIhff2010.Add(100, 0.049);
            // Same sixteen keys as the tables filled just above, with values close to them. For
            // example, key 0.2 gives 525 here against 537 above. The values fall from 800 to 80,
            // with 85 held at both key 5 and key 10.
            lSamplesUtp2022.Add(0, 800);
            lSamplesUtp2022.Add(0.05, 725);
            lSamplesUtp2022.Add(0.1, 655);
            lSamplesUtp2022.Add(0.2, 525);
            lSamplesUtp2022.Add(0.3, 410);
            lSamplesUtp2022.Add(0.4, 310);
            lSamplesUtp2022.Add(0.5, 225);
            lSamplesUtp2022.Add(0.6, 175);
            lSamplesUtp2022.Add(0.7, 150);
            lSamplesUtp2022.Add(0.8, 130);
            lSamplesUtp2022.Add(0.9, 120);
            lSamplesUtp2022.Add(1, 115);
            lSamplesUtp2022.Add(2, 95);
            lSamplesUtp2022.Add(5, 85);
            lSamplesUtp2022.Add(10, 85);
            lSamplesUtp2022.Add(100, 80);
            // Sixteen pairs matching the previous table of this kind at every key except 0.1. Here
            // key 0.1 holds 0.8, so a lookup at 0.1 returns 0.8 instead of 0.75. All other keys
            // give identical values.
            lSamplesIhff2022.Add(0, 1);
            lSamplesIhff2022.Add(0.05, 0.9);
            lSamplesIhff2022.Add(0.1, 0.8);
            lSamplesIhff2022.Add(0.2, 0.6);
            lSamplesIhff2022.Add(0.3, 0.426);
            lSamplesIhff2022.Add(0.4, 0.3);
            lSamplesIhff2022.Add(0.5, 0.2);
            lSamplesIhff2022.Add(0.6, 0.14);
            lSamplesIhff2022.Add(0.7, 0.111);
            lSamplesIhff2022.Add(0.8, 0.0936);
            lSamplesIhff2022.Add(0.9, 0.0835);
            lSamplesIhff2022.Add(1, 0.08);
            lSamplesIhff2022.Add(2, 0.06);
            lSamplesIhff2022.Add(5, 0.051);
            lSamplesIhff2022.Add(10, 0.05);
            lSamplesIhff2022.Add(100, 0.049);
            // 101 pairs with keys from 0.01 to 10. After the first pair, neighbouring keys grow by
            // about 7 percent each: 0.01147 times 1.0706 is about 0.01228, and 9.33893 times
            // 1.0708 is about 10. Values fall from 0.5 at key 0.01 to 0.035 at key 10.
            lSamplesC1.Add(0.01, 0.5000);
            lSamplesC1.Add(0.01147, 0.49818);
            lSamplesC1.Add(0.01228, 0.49717);
            lSamplesC1.Add(0.01315, 0.49609);
            lSamplesC1.Add(0.01408, 0.49494);
            lSamplesC1.Add(0.01507, 0.49370);
            lSamplesC1.Add(0.01614, 0.49238);
            lSamplesC1.Add(0.01728, 0.49096);
            lSamplesC1.Add(0.01851, 0.48944);
            lSamplesC1.Add(0.01982, 0.48782);
            lSamplesC1.Add(0.02122, 0.48607);
            lSamplesC1.Add(0.02272, 0.48421);
            lSamplesC1.Add(0.02433, 0.48221);
            lSamplesC1.Add(0.02605, 0.48017);
            lSamplesC1.Add(0.02790, 0.47801);
            lSamplesC1.Add(0.02987, 0.47569);
            lSamplesC1.Add(0.03199, 0.47321);
            lSamplesC1.Add(0.03425, 0.47066);
            lSamplesC1.Add(0.03667, 0.46805);
            lSamplesC1.Add(0.03927, 0.46525);
            lSamplesC1.Add(0.04205, 0.46226);
            lSamplesC1.Add(0.04503, 0.45970);
            lSamplesC1.Add(0.04821, 0.45722);
            lSamplesC1.Add(0.05163, 0.45455);
            lSamplesC1.Add(0.05528, 0.45166);
            lSamplesC1.Add(0.05919, 0.44857);
            lSamplesC1.Add(0.06338, 0.44558);
            lSamplesC1.Add(0.06787, 0.44253);
            lSamplesC1.Add(0.07268, 0.43923);
            lSamplesC1.Add(0.07782, 0.43561);
            lSamplesC1.Add(0.08333, 0.43174);
            lSamplesC1.Add(0.08923, 0.42769);
            lSamplesC1.Add(0.09554, 0.42336);
            lSamplesC1.Add(0.10231, 0.41839);
            lSamplesC1.Add(0.10955, 0.41294);
            lSamplesC1.Add(0.11730, 0.40696);
            lSamplesC1.Add(0.12561, 0.40046);
            lSamplesC1.Add(0.13450, 0.39380);
            lSamplesC1.Add(0.14402, 0.38699);
            lSamplesC1.Add(0.15421, 0.37957);
            lSamplesC1.Add(0.16513, 0.37153);
            lSamplesC1.Add(0.17682, 0.36297);
            lSamplesC1.Add(0.18933, 0.35381);
            lSamplesC1.Add(0.20274, 0.34342);
            lSamplesC1.Add(0.21709, 0.33262);
            lSamplesC1.Add(0.23245, 0.32144);
            lSamplesC1.Add(0.24891, 0.30730);
            lSamplesC1.Add(0.26653, 0.29188);
            lSamplesC1.Add(0.28539, 0.27552);
            lSamplesC1.Add(0.30560, 0.25666);
            lSamplesC1.Add(0.32723, 0.23682);
            lSamplesC1.Add(0.35039, 0.21491);
            lSamplesC1.Add(0.37520, 0.19114);
            lSamplesC1.Add(0.40175, 0.16914);
            lSamplesC1.Add(0.43019, 0.14710);
            lSamplesC1.Add(0.46064, 0.12835);
            lSamplesC1.Add(0.49325, 0.11257);
            lSamplesC1.Add(0.52817, 0.09973);
            lSamplesC1.Add(0.56556, 0.08950);
            lSamplesC1.Add(0.60559, 0.08150);
            lSamplesC1.Add(0.64846, 0.07449);
            lSamplesC1.Add(0.69436, 0.06831);
            lSamplesC1.Add(0.74351, 0.06382);
            lSamplesC1.Add(0.79614, 0.06011);
            lSamplesC1.Add(0.85250, 0.05683);
            lSamplesC1.Add(0.91284, 0.05442);
            lSamplesC1.Add(0.97746, 0.05212);
            lSamplesC1.Add(1.04665, 0.05006);
            lSamplesC1.Add(1.12074, 0.04835);
            lSamplesC1.Add(1.20007, 0.04671);
            lSamplesC1.Add(1.28502, 0.04551);
            lSamplesC1.Add(1.37599, 0.04429);
            lSamplesC1.Add(1.47339, 0.04330);
            lSamplesC1.Add(1.57768, 0.04228);
            lSamplesC1.Add(1.68936, 0.04148);
            lSamplesC1.Add(1.80895, 0.04070);
            lSamplesC1.Add(1.93700, 0.04015);
            lSamplesC1.Add(2.07411, 0.03959);
            lSamplesC1.Add(2.22093, 0.03913);
            lSamplesC1.Add(2.37814, 0.03865);
            lSamplesC1.Add(2.54648, 0.03828);
            lSamplesC1.Add(2.72674, 0.03788);
            lSamplesC1.Add(2.91976, 0.03759);
            lSamplesC1.Add(3.12644, 0.03731);
            lSamplesC1.Add(3.34775, 0.03713);
            lSamplesC1.Add(3.58472, 0.03703);
            lSamplesC1.Add(3.83847, 0.03692);
            lSamplesC1.Add(4.11019, 0.03681);
            lSamplesC1.Add(4.40113, 0.03669);
            lSamplesC1.Add(4.71267, 0.03656);
            lSamplesC1.Add(5.04627, 0.03640);
            lSamplesC1.Add(5.40348, 0.03623);
            lSamplesC1.Add(5.78597, 0.03605);
            lSamplesC1.Add(6.19554, 0.03589);
            lSamplesC1.Add(6.63410, 0.03579);
            lSamplesC1.Add(7.10371, 0.03568);
            lSamplesC1.Add(7.60656, 0.03556);
            lSamplesC1.Add(8.14500, 0.03543);
            lSamplesC1.Add(8.72156, 0.03530);
            lSamplesC1.Add(9.33893, 0.03515);
            // Last key of this table is 10.0000. No larger key exists, so a search for a key above
            // 10 finds no entry with a greater key.
            lSamplesC1.Add(10.0000, 0.03500);
            // Uses exactly the same 101 keys as the table filled above. Code that walks two of
            // these tables in parallel by index therefore sees matching keys. Values fall from 1.0
            // at key 0.01 to 0.049 at key 10, and the steepest part lies between keys of about 0.2
            // and 0.6.
            lSamplesC2.Add(0.01, 1.00000);
            lSamplesC2.Add(0.01147, 0.99152);
            lSamplesC2.Add(0.01228, 0.98819);
            lSamplesC2.Add(0.01315, 0.98487);
            lSamplesC2.Add(0.01408, 0.98169);
            lSamplesC2.Add(0.01507, 0.97879);
            lSamplesC2.Add(0.01614, 0.97597);
            lSamplesC2.Add(0.01728, 0.97317);
            lSamplesC2.Add(0.01851, 0.97065);
            lSamplesC2.Add(0.01982, 0.96808);
            lSamplesC2.Add(0.02122, 0.96552);
            lSamplesC2.Add(0.02272, 0.96250);
            lSamplesC2.Add(0.02433, 0.95892);
            lSamplesC2.Add(0.02605, 0.95518);
            lSamplesC2.Add(0.02790, 0.95124);
            lSamplesC2.Add(0.02987, 0.94713);
            lSamplesC2.Add(0.03199, 0.94285);
            lSamplesC2.Add(0.03425, 0.93817);
            lSamplesC2.Add(0.03667, 0.93197);
            lSamplesC2.Add(0.03927, 0.92533);
            lSamplesC2.Add(0.04205, 0.91782);
            lSamplesC2.Add(0.04503, 0.90976);
            lSamplesC2.Add(0.04821, 0.90126);
            lSamplesC2.Add(0.05163, 0.89216);
            lSamplesC2.Add(0.05528, 0.88240);
            lSamplesC2.Add(0.05919, 0.87194);
            lSamplesC2.Add(0.06338, 0.86051);
            lSamplesC2.Add(0.06787, 0.84820);
            lSamplesC2.Add(0.07268, 0.83713);
            lSamplesC2.Add(0.07782, 0.82521);
            lSamplesC2.Add(0.08333, 0.81191);
            lSamplesC2.Add(0.08923, 0.79805);
            lSamplesC2.Add(0.09554, 0.78412);
            lSamplesC2.Add(0.10231, 0.76944);
            lSamplesC2.Add(0.10955, 0.75390);
            lSamplesC2.Add(0.11730, 0.73797);
            lSamplesC2.Add(0.12561, 0.72080);
            lSamplesC2.Add(0.13450, 0.70208);
            lSamplesC2.Add(0.14402, 0.68352);
            lSamplesC2.Add(0.15421, 0.66432);
            lSamplesC2.Add(0.16513, 0.64380);
            lSamplesC2.Add(0.17682, 0.62233);
            lSamplesC2.Add(0.18933, 0.59978);
            lSamplesC2.Add(0.20274, 0.57701);
            lSamplesC2.Add(0.21709, 0.55360);
            lSamplesC2.Add(0.23245, 0.52951);
            lSamplesC2.Add(0.24891, 0.50511);
            lSamplesC2.Add(0.26653, 0.47951);
            lSamplesC2.Add(0.28539, 0.45303);
            lSamplesC2.Add(0.30560, 0.42604);
            lSamplesC2.Add(0.32723, 0.39628);
            lSamplesC2.Add(0.35039, 0.36573);
            lSamplesC2.Add(0.37520, 0.33385);
            lSamplesC2.Add(0.40175, 0.30138);
            lSamplesC2.Add(0.43019, 0.26870);
            lSamplesC2.Add(0.46064, 0.23875);
            lSamplesC2.Add(0.49325, 0.21115);
            lSamplesC2.Add(0.52817, 0.18629);
            lSamplesC2.Add(0.56556, 0.16369);
            lSamplesC2.Add(0.60559, 0.14404);
            lSamplesC2.Add(0.64846, 0.12821);
            lSamplesC2.Add(0.69436, 0.11448);
            lSamplesC2.Add(0.74351, 0.10352);
            lSamplesC2.Add(0.79614, 0.09488);
            lSamplesC2.Add(0.85250, 0.08783);
            lSamplesC2.Add(0.91284, 0.08212);
            lSamplesC2.Add(0.97746, 0.07805);
            lSamplesC2.Add(1.04665, 0.07435);
            lSamplesC2.Add(1.12074, 0.07094);
            lSamplesC2.Add(1.20007, 0.06796);
            lSamplesC2.Add(1.28502, 0.06525);
            lSamplesC2.Add(1.37599, 0.06284);
            lSamplesC2.Add(1.47339, 0.06081);
            lSamplesC2.Add(1.57768, 0.05911);
            lSamplesC2.Add(1.68936, 0.05772);
            lSamplesC2.Add(1.80895, 0.05660);
            lSamplesC2.Add(1.93700, 0.05558);
            lSamplesC2.Add(2.07411, 0.05462);
            lSamplesC2.Add(2.22093, 0.05383);
            lSamplesC2.Add(2.37814, 0.05316);
            lSamplesC2.Add(2.54648, 0.05256);
            lSamplesC2.Add(2.72674, 0.05199);
            lSamplesC2.Add(2.91976, 0.05140);
            lSamplesC2.Add(3.12644, 0.05080);
            lSamplesC2.Add(3.34775, 0.05063);
            lSamplesC2.Add(3.58472, 0.05052);
            lSamplesC2.Add(3.83847, 0.05041);
            lSamplesC2.Add(4.11019, 0.05029);
            lSamplesC2.Add(4.40113, 0.05017);
            lSamplesC2.Add(4.71267, 0.05001);
            lSamplesC2.Add(5.04627, 0.04977);
            lSamplesC2.Add(5.40348, 0.04950);
            lSamplesC2.Add(5.78597, 0.04924);
            lSamplesC2.Add(6.19554, 0.04922);
            lSamplesC2.Add(6.63410, 0.04919);
            lSamplesC2.Add(7.10371, 0.04916);
            lSamplesC2.Add(7.60656, 0.04914);
            lSamplesC2.Add(8.14500, 0.04910);
            lSamplesC2.Add(8.72156, 0.04907);
            lSamplesC2.Add(9.33893, 0.04904);
            lSamplesC2.Add(10.0000, 0.04900);
            // Third table on the same 101 keys. Values fall from 1.429 at key 0.01 to 0.07985 at
            // key 10. Between keys 2.54648 and 10 the values change only in the third decimal, for
            // example 0.08304 down to 0.07985.
            lSamplesC3.Add(0.01, 1.42900);
            lSamplesC3.Add(0.01147, 1.42595);
            lSamplesC3.Add(0.01228, 1.42426);
            lSamplesC3.Add(0.01315, 1.42245);
            lSamplesC3.Add(0.01408, 1.42052);
            lSamplesC3.Add(0.01507, 1.41844);
            lSamplesC3.Add(0.01614, 1.41622);
            lSamplesC3.Add(0.01728, 1.41384);
            lSamplesC3.Add(0.01851, 1.41130);
            lSamplesC3.Add(0.01982, 1.40857);
            lSamplesC3.Add(0.02122, 1.40565);
            lSamplesC3.Add(0.02272, 1.40199);
            lSamplesC3.Add(0.02433, 1.39709);
            lSamplesC3.Add(0.02605, 1.39183);
            lSamplesC3.Add(0.02790, 1.38621);
            lSamplesC3.Add(0.02987, 1.37999);
            lSamplesC3.Add(0.03199, 1.37313);
            lSamplesC3.Add(0.03425, 1.36578);
            lSamplesC3.Add(0.03667, 1.35784);
            lSamplesC3.Add(0.03927, 1.34852);
            lSamplesC3.Add(0.04205, 1.33854);
            lSamplesC3.Add(0.04503, 1.32925);
            lSamplesC3.Add(0.04821, 1.31976);
            lSamplesC3.Add(0.05163, 1.30909);
            lSamplesC3.Add(0.05528, 1.29687);
            lSamplesC3.Add(0.05919, 1.28386);
            lSamplesC3.Add(0.06338, 1.27091);
            lSamplesC3.Add(0.06787, 1.25704);
            lSamplesC3.Add(0.07268, 1.24147);
            lSamplesC3.Add(0.07782, 1.22452);
            lSamplesC3.Add(0.08333, 1.20645);
            lSamplesC3.Add(0.08923, 1.18731);
            lSamplesC3.Add(0.09554, 1.16681);
            lSamplesC3.Add(0.10231, 1.14387);
            lSamplesC3.Add(0.10955, 1.11928);
            lSamplesC3.Add(0.11730, 1.09656);
            lSamplesC3.Add(0.12561, 1.07360);
            lSamplesC3.Add(0.13450, 1.05001);
            lSamplesC3.Add(0.14402, 1.02592);
            lSamplesC3.Add(0.15421, 1.00112);
            lSamplesC3.Add(0.16513, 0.97708);
            lSamplesC3.Add(0.17682, 0.95152);
            lSamplesC3.Add(0.18933, 0.92495);
            lSamplesC3.Add(0.20274, 0.89658);
            lSamplesC3.Add(0.21709, 0.86828);
            lSamplesC3.Add(0.23245, 0.83800);
            lSamplesC3.Add(0.24891, 0.80678);
            lSamplesC3.Add(0.26653, 0.77314);
            lSamplesC3.Add(0.28539, 0.73583);
            lSamplesC3.Add(0.30560, 0.69734);
            lSamplesC3.Add(0.32723, 0.65785);
            lSamplesC3.Add(0.35039, 0.62043);
            lSamplesC3.Add(0.37520, 0.58185);
            lSamplesC3.Add(0.40175, 0.54143);
            lSamplesC3.Add(0.43019, 0.49774);
            lSamplesC3.Add(0.46064, 0.45881);
            lSamplesC3.Add(0.49325, 0.42021);
            lSamplesC3.Add(0.52817, 0.38140);
            lSamplesC3.Add(0.56556, 0.34197);
            lSamplesC3.Add(0.60559, 0.30370);
            lSamplesC3.Add(0.64846, 0.26836);
            lSamplesC3.Add(0.69436, 0.23564);
            lSamplesC3.Add(0.74351, 0.20716);
            lSamplesC3.Add(0.79614, 0.18299);
            lSamplesC3.Add(0.85250, 0.16467);
            lSamplesC3.Add(0.91284, 0.15047);
            lSamplesC3.Add(0.97746, 0.13839);
            lSamplesC3.Add(1.04665, 0.12845);
            lSamplesC3.Add(1.12074, 0.11999);
            lSamplesC3.Add(1.20007, 0.11386);
            lSamplesC3.Add(1.28502, 0.10822);
            lSamplesC3.Add(1.37599, 0.10341);
            lSamplesC3.Add(1.47339, 0.09927);
            lSamplesC3.Add(1.57768, 0.09537);
            lSamplesC3.Add(1.68936, 0.09270);
            lSamplesC3.Add(1.80895, 0.09014);
            lSamplesC3.Add(1.93700, 0.08827);
            lSamplesC3.Add(2.07411, 0.08650);
            lSamplesC3.Add(2.22093, 0.08505);
            lSamplesC3.Add(2.37814, 0.08377);
            lSamplesC3.Add(2.54648, 0.08304);
            lSamplesC3.Add(2.72674, 0.08286);
            lSamplesC3.Add(2.91976, 0.08266);
            lSamplesC3.Add(3.12644, 0.08246);
            lSamplesC3.Add(3.34775, 0.08223);
            lSamplesC3.Add(3.58472, 0.08199);
            lSamplesC3.Add(3.83847, 0.08174);
            lSamplesC3.Add(4.11019, 0.08146);
            lSamplesC3.Add(4.40113, 0.08118);
            lSamplesC3.Add(4.71267, 0.08087);
            lSamplesC3.Add(5.04627, 0.08055);
            lSamplesC3.Add(5.40348, 0.08024);
            lSamplesC3.Add(5.78597, 0.08021);
            lSamplesC3.Add(6.19554, 0.08017);
            lSamplesC3.Add(6.63410, 0.08014);
            lSamplesC3.Add(7.10371, 0.08010);
            lSamplesC3.Add(7.60656, 0.08005);
            lSamplesC3.Add(8.14500, 0.08001);
            lSamplesC3.Add(8.72156, 0.07996);
            lSamplesC3.Add(9.33893, 0.07991);
            lSamplesC3.Add(10.0000, 0.07985);
            // First of nine tables that share the same fifteen keys: 0 to 225 in steps of 25, then
            // 400, 500, 700, 1000 and 1000000000. In every one of the nine, keys 0 and 25 hold the
            // same value, and keys 700, 1000 and 1000000000 hold the same value. Values never rise
            // as keys grow.
            lSamplesS5hh.Add(0, 960);
            lSamplesS5hh.Add(25, 960);
            lSamplesS5hh.Add(50, 940);
            lSamplesS5hh.Add(75, 920);
            lSamplesS5hh.Add(100, 880);
            lSamplesS5hh.Add(125, 850);
            lSamplesS5hh.Add(150, 830);
            lSamplesS5hh.Add(175, 810);
            lSamplesS5hh.Add(200, 790);
            lSamplesS5hh.Add(225, 770);
            lSamplesS5hh.Add(400, 700);
            lSamplesS5hh.Add(500, 625);
            lSamplesS5hh.Add(700, 575);
            lSamplesS5hh.Add(1000, 575);
            // The key 1000000000 repeats the value at keys 700 and 1000. Any key between 1000 and
            // this one therefore falls between two equal entries.
            lSamplesS5hh.Add(1000000000, 575);
            // Same fifteen keys. At every shared key the value here is larger than in the table
            // just above and smaller than in the next one. For example, key 100 gives 880, 1225
            // and 1655 in that order. From key 400 onward the values 950, 850 and 775 match the
            // other two tables in this column of the set.
            lSamplesS50hh.Add(0, 1300);
            lSamplesS50hh.Add(25, 1300);
            lSamplesS50hh.Add(50, 1275);
            lSamplesS50hh.Add(75, 1250);
            lSamplesS50hh.Add(100, 1225);
            lSamplesS50hh.Add(125, 1200);
            lSamplesS50hh.Add(150, 1180);
            lSamplesS50hh.Add(175, 1155);
            lSamplesS50hh.Add(200, 1135);
            lSamplesS50hh.Add(225, 1115);
            lSamplesS50hh.Add(400, 950);
            lSamplesS50hh.Add(500, 850);
            lSamplesS50hh.Add(700, 775);
            lSamplesS50hh.Add(1000, 775);
            lSamplesS50hh.Add(1000000000, 775);
            // Same keys, running from 1755 at keys 0 and 25 down to 1050 from key 700 on. From key
            // 400 onward the values 1275, 1150 and 1050 are identical to the matching tables in
            // the other two groups of three.
            lSamplesS95hh.Add(0, 1755);
            lSamplesS95hh.Add(25, 1755);
            lSamplesS95hh.Add(50, 1720);
            lSamplesS95hh.Add(75, 1685);
            lSamplesS95hh.Add(100, 1655);
            lSamplesS95hh.Add(125, 1620);
            lSamplesS95hh.Add(150, 1590);
            lSamplesS95hh.Add(175, 1560);
            lSamplesS95hh.Add(200, 1530);
            lSamplesS95hh.Add(225, 1505);
            lSamplesS95hh.Add(400, 1275);
            lSamplesS95hh.Add(500, 1150);
            lSamplesS95hh.Add(700, 1050);
            lSamplesS95hh.Add(1000, 1050);
            lSamplesS95hh.Add(1000000000, 1050);
            // Second group of three, on the same fifteen keys. Values fall faster over small keys
            // than in the first group, from 1175 at key 0 to 800 at key 200. From key 200 onward
            // the values equal those of the matching table in the third group: 800, 775, 700, 625
            // and 575.
            lSamplesW5hh.Add(0, 1175);
            lSamplesW5hh.Add(25, 1175);
            lSamplesW5hh.Add(50, 1100);
            lSamplesW5hh.Add(75, 1025);
            lSamplesW5hh.Add(100, 975);
            lSamplesW5hh.Add(125, 900);
            lSamplesW5hh.Add(150, 850);
            lSamplesW5hh.Add(175, 825);
            lSamplesW5hh.Add(200, 800);
            lSamplesW5hh.Add(225, 775);
            lSamplesW5hh.Add(400, 700);
            lSamplesW5hh.Add(500, 625);
            lSamplesW5hh.Add(700, 575);
            lSamplesW5hh.Add(1000, 575);
            lSamplesW5hh.Add(1000000000, 575);
            // Falls from 2175 at keys 0 and 25 to 775 from key 700 on. From key 150 onward every
            // value, 1400 through 775, equals the value at the same key in the middle table of the
            // third group.
            lSamplesW50hh.Add(0, 2175);
            lSamplesW50hh.Add(25, 2175);
            lSamplesW50hh.Add(50, 2000);
            lSamplesW50hh.Add(75, 1825);
            lSamplesW50hh.Add(100, 1675);
            lSamplesW50hh.Add(125, 1550);
            lSamplesW50hh.Add(150, 1400);
            lSamplesW50hh.Add(175, 1325);
            lSamplesW50hh.Add(200, 1275);
            lSamplesW50hh.Add(225, 1225);
            lSamplesW50hh.Add(400, 950);
            lSamplesW50hh.Add(500, 850);
            lSamplesW50hh.Add(700, 775);
            lSamplesW50hh.Add(1000, 775);
            lSamplesW50hh.Add(1000000000, 775);
            // Largest start of its group, 4100 at keys 0 and 25. The values fall to 1050 from key
            // 700 on. From key 125 onward, 2675 through 1050, the values match the last table of
            // the third group key for key.
            lSamplesW95hh.Add(0, 4100);
            lSamplesW95hh.Add(25, 4100);
            lSamplesW95hh.Add(50, 3675);
            lSamplesW95hh.Add(75, 3275);
            lSamplesW95hh.Add(100, 2950);
            lSamplesW95hh.Add(125, 2675);
            lSamplesW95hh.Add(150, 2350);
            lSamplesW95hh.Add(175, 2175);
            lSamplesW95hh.Add(200, 2050);
            lSamplesW95hh.Add(225, 1900);
            lSamplesW95hh.Add(400, 1275);
            lSamplesW95hh.Add(500, 1150);
            lSamplesW95hh.Add(700, 1050);
            lSamplesW95hh.Add(1000, 1050);
            lSamplesW95hh.Add(1000000000, 1050);
            // Third group of three on the same keys, with the steepest fall over small keys. Here
            // the values go from 1750 at key 25 to 990 at key 100, against 1175 to 975 in the
            // matching table of the second group.
            lSamplesD5hh.Add(0, 1750);
            lSamplesD5hh.Add(25, 1750);
            lSamplesD5hh.Add(50, 1375);
            lSamplesD5hh.Add(75, 1125);
            lSamplesD5hh.Add(100, 990);
            lSamplesD5hh.Add(125, 900);
            lSamplesD5hh.Add(150, 850);
            lSamplesD5hh.Add(175, 825);
            lSamplesD5hh.Add(200, 800);
            lSamplesD5hh.Add(225, 775);
            lSamplesD5hh.Add(400, 700);
            lSamplesD5hh.Add(500, 625);
            lSamplesD5hh.Add(700, 575);
            lSamplesD5hh.Add(1000, 575);
            lSamplesD5hh.Add(1000000000, 575);
            // Drops from 3250 at key 25 to 1725 at key 100. It then joins the middle table of the
            // second group at key 150 and ends at 775 like every middle table in the set.
            lSamplesD50hh.Add(0, 3250);
            lSamplesD50hh.Add(25, 3250);
            lSamplesD50hh.Add(50, 2500);
            lSamplesD50hh.Add(75, 2000);
            lSamplesD50hh.Add(100, 1725);
            lSamplesD50hh.Add(125, 1550);
            lSamplesD50hh.Add(150, 1400);
            lSamplesD50hh.Add(175, 1325);
            lSamplesD50hh.Add(200, 1275);
            lSamplesD50hh.Add(225, 1225);
            lSamplesD50hh.Add(400, 950);
            lSamplesD50hh.Add(500, 850);
            lSamplesD50hh.Add(700, 775);
            lSamplesD50hh.Add(1000, 775);
            lSamplesD50hh.Add(1000000000, 775);
            // Highest values of all nine tables at small keys: 6100 at keys 0 and 25, then 4600 at
            // key 50 and 3600 at key 75. From key 125 on it is identical to the last table of the
            // second group, ending at 1050.
            lSamplesD95hh.Add(0, 6100);
            lSamplesD95hh.Add(25, 6100);
            lSamplesD95hh.Add(50, 4600);
            lSamplesD95hh.Add(75, 3600);
            lSamplesD95hh.Add(100, 3125);
            lSamplesD95hh.Add(125, 2675);
            lSamplesD95hh.Add(150, 2350);
            lSamplesD95hh.Add(175, 2175);
            lSamplesD95hh.Add(200, 2050);
            lSamplesD95hh.Add(225, 1900);
            lSamplesD95hh.Add(400, 1275);
            lSamplesD95hh.Add(500, 1150);
            lSamplesD95hh.Add(700, 1050);
            lSamplesD95hh.Add(1000, 1050);
            lSamplesD95hh.Add(1000000000, 1050);
            // Ten pairs on a sparser key set of its own: 0, 25, 50, 75, 100, 125, 220, 700, 1000
            // and 1000000000. Values fall from 3250 to 1050. Keys 0 and 25 share 3250, and keys
            // 1000 and 1000000000 share 1050. The wide gap between 220 and 700 has only these two
            // entries, 1350 and 1100, on either side.
            lSamplesVhhZhh1999.Add(0, 3250);
            lSamplesVhhZhh1999.Add(25, 3250);
            lSamplesVhhZhh1999.Add(50, 2625);
            lSamplesVhhZhh1999.Add(75, 2200);
            lSamplesVhhZhh1999.Add(100, 1875);
            lSamplesVhhZhh1999.Add(125, 1625);
            lSamplesVhhZhh1999.Add(220, 1350);
            lSamplesVhhZhh1999.Add(700, 1100);
            lSamplesVhhZhh1999.Add(1000, 1050);
            // Like the nine tables above, this table ends at key 1000000000 with the same value as
            // the key before it.
            lSamplesVhhZhh1999.Add(1000000000, 1050);
        }

        /// <summary>
        /// Backing fields for the properties. Each initializer creates an empty list before the
        /// constructor body runs, which is what lets the constructor call Add through the
        /// properties without a null check. Declaration order here differs from fill order in the
        /// constructor, which has no effect on the result.
        /// </summary>
        private SortedList<double, double> _samplesUtp1999 = new SortedList<double, double>();
        private SortedList<double, double> _samplesIhff1999 = new SortedList<double, double>();
        private SortedList<double, double> _samplesVhhZhh1999 = new SortedList<double, double>();
        private SortedList<double, double> _samplesUtp2010 = new SortedList<double, double>();
        private SortedList<double, double> _samplesIhff2010 = new SortedList<double, double>();
        private SortedList<double, double> _samplesUtp2022 = new SortedList<double, double>();
        private SortedList<double, double> _samplesIhff2022 = new SortedList<double, double>();
        /// <summary>
        /// These three lists receive 101 pairs each in the constructor, far more than any other
        /// table in the class.
        /// </summary>
        private SortedList<double, double> _samplesC1 = new SortedList<double, double>();
        private SortedList<double, double> _samplesC2 = new SortedList<double, double>();
        private SortedList<double, double> _samplesC3 = new SortedList<double, double>();
        /// <summary>
        /// Nine fields for the tables that share the fifteen-key layout ending at 1000000000. Each
        /// is filled in the constructor with values that never rise as the key grows.
        /// </summary>
        private SortedList<double, double> _samplesS5hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesS50hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesS95hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesW5hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesW50hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesW95hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesD5hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesD50hh = new SortedList<double, double>();
        private SortedList<double, double> _samplesD95hh = new SortedList<double, double>();

        /// <summary>
        /// Each property hands out the list object itself, not a copy, so an Add or Remove by a
        /// caller changes the table for every user of this instance. The setter swaps in a whole
        /// new list and drops the constructor's samples for that table. Code that took the old list
        /// earlier keeps using the old one.
        /// </summary>
        public SortedList<double, double> lSamplesUtp1999 { get => _samplesUtp1999 ; set => _samplesUtp1999 = value ; }
        public SortedList<double, double> lSamplesIhff1999 { get => _samplesIhff1999 ; set => _samplesIhff1999 = value ; }
        public SortedList<double, double> lSamplesVhhZhh1999 { get => _samplesVhhZhh1999 ; set => _samplesVhhZhh1999 = value ; }
        public SortedList<double, double> lSamplesUtp2010 { get => _samplesUtp2010 ; set => _samplesUtp2010 = value ; }
        public SortedList<double, double> lSamplesIhff2010 { get => _samplesIhff2010 ; set => _samplesIhff2010 = value ; }
        public SortedList<double, double> lSamplesUtp2022 { get => _samplesUtp2022 ; set => _samplesUtp2022 = value ; }
        public SortedList<double, double> lSamplesIhff2022 { get => _samplesIhff2022 ; set => _samplesIhff2022 = value ; }
        /// <summary>
        /// Same live-list behaviour as the properties above. A caller replacing one of these three
        /// lists with a table on other keys breaks the key-for-key match the constructor sets up
        /// between them.
        /// </summary>
        public SortedList<double, double> lSamplesC1 { get => _samplesC1 ; set => _samplesC1 = value ; }
        public SortedList<double, double> lSamplesC2 { get => _samplesC2 ; set => _samplesC2 = value ; }
        public SortedList<double, double> lSamplesC3 { get => _samplesC3 ; set => _samplesC3 = value ; }
        /// <summary>
        /// Same live-list behaviour for the nine tables on the shared fifteen-key layout. Setting
        /// one replaces only that table; the other eight keep the constructor's samples.
        /// </summary>
        public SortedList<double, double> lSamplesS5hh { get => _samplesS5hh ; set => _samplesS5hh = value ; }
        public SortedList<double, double> lSamplesS50hh { get => _samplesS50hh ; set => _samplesS50hh = value ; }
        public SortedList<double, double> lSamplesS95hh { get => _samplesS95hh ; set => _samplesS95hh = value ; }
        public SortedList<double, double> lSamplesW5hh { get => _samplesW5hh ; set => _samplesW5hh = value ; }
        public SortedList<double, double> lSamplesW50hh { get => _samplesW50hh ; set => _samplesW50hh = value ; }
        public SortedList<double, double> lSamplesW95hh { get => _samplesW95hh ; set => _samplesW95hh = value ; }
        public SortedList<double, double> lSamplesD5hh { get => _samplesD5hh ; set => _samplesD5hh = value ; }
        public SortedList<double, double> lSamplesD50hh { get => _samplesD50hh ; set => _samplesD50hh = value ; }
        public SortedList<double, double> lSamplesD95hh { get => _samplesD95hh ; set => _samplesD95hh = value ; }
    }
}
