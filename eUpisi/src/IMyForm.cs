/*
 * Contract for forms that expose one parameterless boolean check, Validacija.
 */
namespace eUpisi {
    public interface IMyForm {
        bool Validacija();
    }
}
