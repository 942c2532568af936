/*
 * Exposes one shared PelvavelCounterViewModel, built by a static field initializer, so every
 * caller gets the same instance.
 */
namespace UIViewModel
{
    public static class SingletonManager
    {
        private static PelvavelCounterViewModel _PelvavelCounter = new PelvavelCounterViewModel();
        

        public static PelvavelCounterViewModel GetPelvavelCounterViewModel()
        {
            return _PelvavelCounter;
        }

        public static void initialBindingObjects()
        {
        }
    }
}
