/*
 * Maps keyboard shortcuts to Accelerators values. AcceleratorKey wraps a Keys value so it can
 * serve as a Hashtable key, and Parametry's static constructor fills accelHash once, before its
 * first use.
 */
using System.Windows.Forms;
using System.Collections;

namespace lanroVio
{
    public class AcceleratorKey
    {
        Keys key_;
        public AcceleratorKey()
        { }
        public AcceleratorKey(Keys key)
        {
            key_ = key;
        }
        public Keys Key { get { return key_; } set { key_ = value; } }

        /// <summary>
        /// The hash is the raw Keys value with its modifier bits, so Keys.F | Keys.Alt hashes
        /// differently from Keys.F alone.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)key_;
        }
        /// <summary>
        /// Equality compares the other object's hash code with this key, so a new AcceleratorKey
        /// built from the pressed keys finds its table entry.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj.GetHashCode() == (int)key_) return true;
            else return false;
        }
    }
    public static class Parametry
    {
        public static Hashtable accelHash { get; set; }

        /// <summary>
        /// Hashtable.Add throws when a key compares equal to one already present, so every
        /// combination added here must be distinct.
        /// </summary>
        static Parametry()
        {
            // przypisania do klawiszy
            accelHash = new Hashtable();
            accelHash.Add(new AcceleratorKey(Keys.F10), Accelerators.Exit);
            accelHash.Add(new AcceleratorKey(Keys.Z | Keys.Alt), Accelerators.Save);
            accelHash.Add(new AcceleratorKey(Keys.F1), Accelerators.Help);
            accelHash.Add(new AcceleratorKey(Keys.F2), Accelerators.Insert);
            accelHash.Add(new AcceleratorKey(Keys.F3), Accelerators.Edit);
            accelHash.Add(new AcceleratorKey(Keys.F4), Accelerators.Cancel);
            accelHash.Add(new AcceleratorKey(Keys.F5), Accelerators.Print);
            accelHash.Add(new AcceleratorKey(Keys.F6), Accelerators.Refresh);
            accelHash.Add(new AcceleratorKey(Keys.F8), Accelerators.Delete);
            accelHash.Add(new AcceleratorKey(Keys.F | Keys.Alt), Accelerators.Filter);
            accelHash.Add(new AcceleratorKey(Keys.S | Keys.Alt), Accelerators.Search);
            accelHash.Add(new AcceleratorKey(Keys.F2 | Keys.Alt), Accelerators.InsertDict);
            accelHash.Add(new AcceleratorKey(Keys.H | Keys.Control | Keys.Alt), Accelerators.SpecialFunct);
        }
    }
}
