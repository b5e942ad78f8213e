// Stand-in for Unity IAP 1.x's UnityEngine.Purchasing.Extension (no store available here): the module interface.
namespace UnityEngine.Purchasing.Extension
{
    /// <summary>
    /// Unity IAP's interface declares Configure(IPurchasingBinder); it is left out here.
    /// </summary>
    public interface IPurchasingModule { }
}
