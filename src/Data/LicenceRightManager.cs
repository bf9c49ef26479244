using System;

namespace Gartetix.DradaVo.Data
{
    /// <summary>
    /// Answers for the installed licence which rights it grants. No licence is installed with the Lite
    /// edition here, so every right is forbidden and the lite demo period is closed.
    /// </summary>
    public sealed class LicenceRightManager
    {
        #region Attributes

        private static volatile LicenceRightManager _instance;
        private static object _syncRoot = new Object();
        #endregion Attributes

        #region Properties
        public static LicenceRightManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new LicenceRightManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// True while the lite demo period runs; without a licence it does not.
        /// </summary>
        public Boolean IsLiteDemoPeriod
        {
            get { return false; }
        }
        #endregion Properties

        #region Constructor

        private LicenceRightManager()
        {
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// The mode of a right under the installed licence: without one, Forbidden.
        /// </summary>
        public FunctionMode GetFunctionMode(LicenceRights aLicenceRight)
        {
            return FunctionMode.Forbidden;
        }
        #endregion Methods
    }
}
