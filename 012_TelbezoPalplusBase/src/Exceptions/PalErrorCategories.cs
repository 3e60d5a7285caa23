/*
 * Categorizes errors with codes spaced in hundreds, from None at 0 through General at 9000, so
 * each category keeps a distinct numeric value.
 */
namespace Telbezo.Palplus.Base.Exceptions
{
    public enum PalErrorCategories
    {
        None = 0, 
        CollisionOccured  = 100,
        ImpactNotFound = 200,
        BarcodeError = 300,
        ObjectNotFound = 400,
        FakeInjectionFailed = 500,
        CalibrationError = 600,
        PrematureImpact = 700,
        PreconditionViolated = 1000, 
        PostconditionViolated = 1500,
        InvalidState = 2000,
        General = 9000 
    }
}
