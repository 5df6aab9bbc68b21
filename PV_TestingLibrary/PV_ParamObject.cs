/*
 * Holds one simulated photovoltaic curve and its summary values: the maximum-power point (VMP,
 * IMP, PMP), open-circuit voltage and short-circuit current. It also carries three parallel
 * arrays, where index n of the voltage, current and power arrays describes the same sample. The
 * regulation methods create the object, fill the arrays, and use PMP as a running maximum while
 * doing so.
 */
namespace PV_TestingLibrary
{
    public class PV_ParamObject
    {
        private double _vMP;
        private double _iMP;
        private double _vOC;
        private double _iSC;
        /// <summary>
        /// Starts at 0, and the regulation methods compare each sample's power against it. It
        /// therefore only acts as a running maximum on a fresh object.
        /// </summary>
        private double _pMP;
        /// <summary>
        /// The array properties return and store the array reference itself, so a caller changing
        /// an element changes this object's data.
        /// </summary>
        private double[] _volt_point;
        private double[] _current_point;
        private double[] _power_point;


        public double VMP
        {
            get
            {
                return this._vMP;
            }
            set
            {
                this._vMP = value;
            }
        }

        public double IMP
        {
            get
            {
                return this._iMP;
            }
            set
            {
                this._iMP = value;
            }
        }

        public double VOC
        {
            get
            {
                return this._vOC;
            }
            set
            {
                this._vOC = value;
            }
        }

        public double ISC
        {
            get
            {
                return this._iSC;
            }
            set
            {
                this._iSC = value;
            }
        }

        public double PMP
        {
            get
            {
                return this._pMP;
            }
            set
            {
                this._pMP = value;
            }
        }

        public double[] Volt_point
        {
            get
            {
                return this._volt_point;
            }
            set
            {
                this._volt_point = value;
            }
        }

        public double[] Current_point
        {
            get
            {
                return this._current_point;
            }
            set
            {
                this._current_point = value;
            }
        }

        public double[] Power_point
        {
            get
            {
                return this._power_point;
            }
            set
            {
                this._power_point = value;
            }
        }
    }
}
