/*
 * Serializable record of an annotation: two coordinate pairs, a name, an optional type and a list
 * of comment strings.
 */
using System;
using System.Collections.Generic;

namespace RenroZa
{
    [Serializable]
    public class CAnnotation
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double pX { get; set; }
        public double pY { get; set; }

        public string name { get; set; }

        public int? type { get; set; }

        public List<string> comments { get; set; }

        public CAnnotation() { }
        public CAnnotation(double l_X, double l_Y, double l_pX, double l_pY, string l_name, List<string> l_comments, int? l_type)
        {
            X = l_X;
            Y = l_Y;
            pX = l_pX;
            pY = l_pY;
            name = l_name;
            type = l_type;

            // The list is copied, so later changes to the caller's list do not reach this object.
            // A null list makes the List constructor throw.
            comments = new List<string>(l_comments);
        }
    }
}
