/*
 * Holds sensor settings keyed by string, with the dictionary created empty so callers can add
 * entries without a null check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RenroZa
{
    [Serializable()]
    public class CSensorConfig
    {
        public Dictionary<string, CSensor> mSensorConfig
        {
            get;
            set;
        }
  
        public CSensorConfig()
        {
            mSensorConfig = new Dictionary<string, CSensor>();
        }
    }
}
