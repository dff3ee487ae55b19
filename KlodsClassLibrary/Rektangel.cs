using System;

namespace KlodsClassLibrary
{
    /// <summary>
    /// Instances order by area alone, so a 2x8 and a 4x4 rectangle compare as equal (both 16).
    /// </summary>
    public class Rektangel : IComparable<Rektangel>
    {
        //fields
        float _bredde;
        float _længde;

        //properties
        public float Bredde
        {
            get { return _bredde; }
            set { _bredde = value; }
        }

        public void RetBredde(float nyBredde)
        {
            _bredde = nyBredde;
        }

        public float Længde
        {
            get { return _længde; }
            set { _længde = value; }
        }
        

        //metoder      

        public double BeregnAreal()
        {
            // Float product widened to double after multiplying, so 3.5 x 2 gives 7.0; same result
            // as Areal.
            double areal = _bredde * Længde;
            return areal;
        }

        public double Areal
        {
            get
            {
                double areal = _bredde * Længde;
                return areal;
            }
        }

        //konstruktører
        public Rektangel(float initBredde, float initLængde)
        {
            Bredde = initBredde;
            Længde = initLængde;
        }

        public override string ToString()
        {
            return "Bredde:" + Bredde + " Længde:" + Længde;
        }

        public bool IsKvadrat()
        {
            // Exact float equality: 2.0 and 1.9999999 count as different, so only identical sides
            // make a square.
            if (Bredde == Længde) return true;
            return false;
        }

        public int CompareTo(Rektangel other)
        {
            // Objektet "other" skal sammenlignes med detta objekt (this)
            // Returnerer -1, hvis arealet af "this" er mindre end arealet af "other"
            // Returnerer +1, hvis arealet af "this" er større end arealet af "other"
            // Returnerer 0, hvis "other" har samme areal som "this"

            // Denne metode bruges af Listers Sort metode.

            if (Areal < other.Areal)
                return -1;
            // Reached only when this area is not smaller; NaN areas fall through to 0.
            if (Areal > other.Areal)
                return +1;
            return 0;
        }
    }
}
