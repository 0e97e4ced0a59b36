/*
 * Two small data classes hold a name, an age and a height. In both, the Age setter ignores
 * negative values and keeps the previous age. Person is marked for binary serialization, while
 * XmlPerson exposes public members that XmlSerializer can write.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

namespace Serial {
    [Serializable]
    class Person {
        public string Name;
        /// <summary>
        /// NonSerialized keeps mAge out of formatter-based serialization, so a round trip through
        /// such a formatter restores an age of 0.
        /// </summary>
        [NonSerialized]
        int mAge;
        public int Age {
            get {
                return mAge;
            }

            set {
                if (value >= 0) {
                    mAge = value;
                }
            }
        }
        public int Height;

        public override string ToString() {
            return string.Format("{0}: {1}, {2}", Name, mAge, Height);
        }
    }

    public class XmlPerson {
        public string Name;
        private int mAge;

        public int Age {
            get {
                return mAge;
            }

            set {
                if (value >= 0) {
                    mAge = value;
                }
            }
        }

        public int Height;

        public override string ToString() {
            return string.Format("{0}: {1}, {2}", Name, mAge, Height);
        }
    }
}
