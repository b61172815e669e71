/*
 * Serializable containers of nested lists. ExportScalar holds complex values with float X, Y and Z
 * coordinates, and ExportVector adds three more nested lists of complex values. The XmlInclude
 * attributes let XmlSerializer handle either type when it is reached through the other.
 */
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Xml.Linq;
using System.Xml.Serialization;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    [Serializable]
    [XmlInclude(typeof(ExportVector))]
    public class ExportScalar
    {
        /// <summary>
        /// Every list starts empty, so a new instance never holds null lists.
        /// </summary>
        public List<List<MyComplex>> Val { get; set; } = new List<List<MyComplex>>();

        public List<List<float>> X { get; set; } = new List<List<float>>();
        public List<List<float>> Y { get; set; } = new List<List<float>>();
        public List<List<float>> Z { get; set; } = new List<List<float>>();
    }

    /// <summary>
    /// A vector instance stored through the base type is known to XML serialization by the
    /// XmlInclude on ExportScalar.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ExportScalar))]
    public class ExportVector : ExportScalar
    {
        public List<List<MyComplex>> ValX { get; set; } = new List<List<MyComplex>>();
        public List<List<MyComplex>> ValY { get; set; } = new List<List<MyComplex>>();
        public List<List<MyComplex>> ValZ { get; set; } = new List<List<MyComplex>>();
    }
}
