/*
 * Holds a text reference paired with a complex value as two plain read-write properties; the
 * constructor leaves both at their defaults.
 */
using System;

namespace A
{
    public class LUX
    {
        private String reference;


        private System.Numerics.Complex referenceValue;

        public LUX()
        {

        }
        
        public String Reference
        {
            get => reference; set => reference = value;
        }

        public System.Numerics.Complex RefValue
        {
            get => referenceValue; set => referenceValue = value;
        }

       
    }
}
