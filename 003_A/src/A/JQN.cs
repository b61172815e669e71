/*
 * Stores two double values, Rho and Eps, behind plain properties; the parameterless constructor
 * sets them to 0 and 6.
 */
namespace A
{
    public class JQN
    {
        private double _rho;
        private double _eps;

        public JQN()
        {
            Rho = 0;
            Eps = 6;
        }

        /// <summary>
        /// Neither value is checked, so negative, NaN or infinite values are stored exactly as
        /// passed.
        /// </summary>
        public JQN(double rho, double eps)
        {
            Rho = rho;
            Eps = eps;
        }

        public double Rho
        {
            get
            {
                return _rho;
            }
            set
            {
                _rho = value;
            }
        }

        public double Eps
        {
            get
            {
                return _eps;
            }
            set
            {
                _eps = value;
            }
        }
    }

}
