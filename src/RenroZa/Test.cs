/*
 * Defines record classes for test results: triggered minimum and maximum pressure limits per
 * sensor, timed tests, full test records with comments and annotations, and the record of the test
 * in progress. CAllTriggered and CAllTimed wrap lists of these records. Every class keeps a public
 * parameterless constructor, which XmlSerializer requires for deserialization.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RenroZa
{
    [Serializable()]
    public class CTriggered
    {
        public string SensorName 
        {
            get;
            set;
        }
        public string SensorSerial 
        {
            get;
            set;
        }
        public double MaxPres 
        {
            get;
            set;
        }
        public double MinPres
        {
            get;
            set;
        }
        public Boolean bMax
        {
            get;
            set;
        }
        public Boolean bMin
        {
            get;
            set;
        }

        public CTriggered()
        {
        }

        /// <summary>
        /// SensorSerial is not among the parameters and stays null here.
        /// </summary>
        public CTriggered(string l_SensorName, double l_MaxPres, double l_MinPres, bool l_bMax, bool l_bMin)
        {
            SensorName = l_SensorName;
            MaxPres = l_MaxPres;
            MinPres = l_MinPres;
            bMax = l_bMax;
            bMin = l_bMin;
        }
    }

    [Serializable()]
    public class CAllTriggered
    {
        /// <summary>
        /// This list is left null by the constructor, so it must be assigned before items are
        /// added.
        /// </summary>
        public List<CTriggered> lT
        {
            get;
            set;
        }

        public CAllTriggered()
        {
        }
    }

    [Serializable()]
    public class CTimed
    {
        public string TestName
        {
            get;
            set;
        }
        public string DateTimeStart
        {
            get;
            set;
        }
        public string Duration
        {
            get;
            set;
        }

        public CTimed()
        {

        }

        public CTimed(string l_TestName, string l_DateTimeStart, string l_Duration)
        {
            TestName = l_TestName;
            DateTimeStart = l_DateTimeStart;
            Duration = l_Duration;
        }
    }

    [Serializable()]
    public class CAllTimed
    {
        /// <summary>
        /// This list is also null until it is assigned.
        /// </summary>
        public List<CTimed> lTimed
        {
            get;
            set;
        }

        public CAllTimed()
        {
        }
    }
    [Serializable()]
    public class CTest
    {
        /// <summary>
        /// Marked [NonSerialized], so formatter-based serialization skips this field.
        /// </summary>
        [NonSerialized()]
        public string SubPath;
        public string TestName
        {
            get;
            set;
        }
        public List<string> TestComments
        {
            get;
            set;
        }
        public List<CAnnotation> Annotations
        {
            get;
            set;
        }
        /// <summary>
        /// Start and end are kept as strings, with StartTime holding the start as a DateTime
        /// alongside them.
        /// </summary>
        public string DateTimeStart
        {
            get;
            set;
        }
        public string DatetimeEnd
        {
            get;
            set;
        }
        public String Duration
        {
            get;
            set;
        }
        public DateTime StartTime
        {
            get;
            set;
        }
        /// <summary>
        /// The lists stay null when a record is built this way, until a serializer or a caller
        /// assigns them.
        /// </summary>
        public CTest()
        {

        }
        public CTest(string l_TestName, List<string> l_TestComments, string l_DateTimeStart, string l_DatetimeEnd, string l_Duration, List<CAnnotation> l_Annotations, DateTime l_startTime)
        {
            this.TestName = l_TestName;
            // Comments are copied into a new list, so later edits to the caller's list do not
            // change this record; a null list throws NullReferenceException.
            this.TestComments = new List<string>();
            l_TestComments.ForEach((s => this.TestComments.Add(s)));
            this.DateTimeStart = l_DateTimeStart;
            this.DatetimeEnd = l_DatetimeEnd;
            this.Duration = l_Duration;
            this.Annotations = new List<CAnnotation>();
            this.StartTime = l_startTime;
            foreach (var annotation in l_Annotations)
            {
                // Each annotation is rebuilt through the CAnnotation constructor, giving the
                // record its own objects instead of shared references.
                this.Annotations.Add(new CAnnotation(annotation.X, annotation.Y, annotation.pX, annotation.pY, annotation.name, annotation.comments, annotation.type));
            }
        }
    }

    /// <summary>
    /// Unlike the classes above, this class carries no [Serializable] attribute.
    /// </summary>
    public class CurrentTestRecord
    {
        public Boolean bAll
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public List<string> Comments
        {
            get;
            set;
        }

        public CurrentTestRecord()
        {
        }
    }

}
