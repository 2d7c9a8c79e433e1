/*
 * Groups the string keys under which cached data is stored, one nested static class per area. The
 * appointment and sign-in services pass the GeneralCacheKey constants directly as whole keys.
 * Several strings appear in more than one class, such as Gift, GiftType, VAffiliateHistory,
 * VAffiliateType and CacheKey_, so two such constants cannot tell their entries apart in one
 * cache. Being const, each value is copied into the code that uses it, so changing one needs those
 * users rebuilt.
 */
namespace Valmetor.Core.Caching
{
    public static class CacheKeys
    {
        public static class GeneralCacheKey
        {
            /// <summary>
            /// Product and Category end in an underscore, unlike the other general keys, so their
            /// text differs from LoadByListCacheKey.Product, which has none.
            /// </summary>
            public const string Product = "Product_";
            public const string Category = "Category_";
            public const string SignIn = "SignIn";
            public const string CRecharge = "CRecharge";
            public const string VAffiliateHistory = "VAffiliateHistory";
            public const string AppointmentOff = "AppointmentOff";
            public const string AppointmentHistory = "AppointmentHistory";
            public const string Appointment = "Appointment";
            public const string Employee = "Employee";
        }

        /// <summary>
        /// Payment-related keys; none of these strings is shared with another class here.
        /// </summary>
        public static class PaymentCacheKey
        {
            public const string Bank = "Bank";
            public const string BankFee = "BankFee";
            public const string PaymentDoTheCart = "PaymentDoTheCart";
            public const string PaymentGibpayCart = "PaymentGibpayCart";
            public const string PaymentInternetBankingBank = "PaymentInternetBankingBank";
            public const string PaymentInternetBankingATM = "PaymentInternetBankingATM";
            public const string PaymentInternetBankingBanknet = "PaymentInternetBankingBanknet";
            public const string PaymentInternetBankingCreditCard = "PaymentInternetBankingCreditCard";
            public const string PaymentMassieuBank = "PaymentMassieuBank";
            public const string UseSmsBankingTrueConnect = "UseSmsBankingTrueConnect";
            public const string PaymentTransactionStatus = "PaymentTransactionStatus";
        }

        public static class GiftCacheKey
        {
            public const string Gift = "Gift";
            public const string GiftType = "GiftType";
        }

        /// <summary>
        /// Gift and GiftType here hold the same text as in GiftCacheKey, and VAffiliateType the
        /// same as in VAffiliateCacheKey.
        /// </summary>
        public static class LoadByListCacheKey
        {
            public const string ArtType = "ArtType";
            public const string Order = "Order";
            public const string Product = "Product";
            public const string CarCommand = "";
            public const string CCRecharge = "CCRecharge";
            public const string CMoney = "CMoney";
            public const string CMoneyName = "CMoneyName";
            public const string Music = "Music";
            public const string Novelty = "Novelty";
            public const string Gift = "Gift";
            public const string GiftType = "GiftType";
            public const string VAffiliateType = "VAffiliateType";
            public const string CacheKey = "CacheKey_";
        }

        /// <summary>
        /// CacheKey has the same text as LoadByListCacheKey.CacheKey.
        /// </summary>
        public static class ProductCacheKeys
        {
            public const string CacheKey = "CacheKey_";
            public const string FeedCacheKey = "atv_feed_key";
        }

        public static class StaticPageCacheKey
        {
            public const string Logo = "Logo";
            public const string Banner = "Banner";
            public const string CacheKeyPage = "page_";
        }
        /// <summary>
        /// VAffiliateHistory repeats the text of GeneralCacheKey.VAffiliateHistory.
        /// </summary>
        public static class VAffiliateCacheKey
        {
            public const string VAffiliate = "VAffiliate";
            public const string VAffiliateHistory = "VAffiliateHistory";
            public const string VAffiliateType = "VAffiliateType";
        }
    }

}
