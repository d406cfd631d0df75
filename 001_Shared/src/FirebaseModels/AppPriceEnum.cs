/*
 * Six attribute-free members, 0 to 5; ToString yields names like productId199.
 */
namespace Shared.FirebaseModels
{
    public enum AppPriceEnum
    {
        productId099,
        productId199,
        productId299,
        productId399,
        productId499,
        productId599
    }
}
