namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// The error codes that can be handled in driver
    /// </summary>
    public enum ActivityRuntimeErrorCodes
    {
        /// <summary>
        /// no error 
        /// </summary>
        None = 0,

        /// <summary>
        /// robot has detected a collision
        /// </summary>
        CollisionOccured = 100,

        /// <summary>
        /// robot has lost contact with a taught position
        /// </summary>
        ImpactNotFound = 200,

        /// <summary>
        /// barcode device has not read the code correctly
        /// </summary>
        BarcodeError = 300,

        /// <summary>
        /// a content of a rack vial has been not found
        /// </summary>
        VialNotFound = 400,

        /// <summary>
        /// a fake injection has been failed
        /// </summary>
        FakeInjectionFailed = 500,

        // a calibration failed
        CalibrationError=600,

        /// <summary>
        /// a precondition inside the driver script has been violated.
        /// </summary>
        PreconditionViolated = 1000,

        /// <summary>
        /// a postcondition inside the driver script has been violated.
        /// </summary>
        PostconditionViolated = 1500,

        /// <summary>
        /// any other runtime error
        /// </summary>
        General = 9000
    }
}
