using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.Purchasing;
using Wellelor.Pelleria.Payment.Client;
using Wellelor.Play.Payment.Client;
using Xunit;
using Product = Wellelor.Play.Payment.Client.Product;
using ProductType = Wellelor.Play.Payment.Client.ProductType;

namespace Pelleria.Tests
{
    public class PurchaseTests : IDisposable
    {
        private readonly TestProgram program = new TestProgram();

        public void Dispose()
        {
            StandInStore.PayForPurchases = false;
            program.Dispose();
        }

        [Fact]
        public void TestBuyIsUnpaidUntilTheTestPaysThenTheServerCreditsCoinz25()
        {
            User user = program.SignIn("purchaseTestBuyer");

            IPurchaseModule unpaid = Module();
            int failed = 0;
            unpaid.PurchaseFailed += () => failed++;
            // With PayForPurchases off, the test buy fails within two frames, and no coinz and no
            // purchase lines appear.
            new PelleriaTestPurchase(unpaid).TestBuy();
            program.Frame();
            program.Frame();
            unpaid.Dispose();
            Assert.Equal(1, failed);
            Assert.Equal(0, user.Coinz);
            Assert.Empty(Purchases());

            IPurchaseModule paid = Module();
            Inventory inventory = null;
            paid.PurchaseSuccess += i => inventory = i;
            StandInStore.PayForPurchases = true;
            new PelleriaTestPurchase(paid).TestBuy();
            program.RunUntil(() => inventory != null);

            // The inventory reports 25 coinz and 0 premium, and the server credits the same 25 to
            // the user.
            Assert.Equal(25, inventory.Items["coinz"]);
            Assert.Equal(0, inventory.Items["premium"]);
            Assert.Equal(25, user.Coinz);
            // The transaction id is the second space-separated word of the first line and is
            // reused to build both expected lines.
            string id = Purchases()[0].Split(' ')[1];
            Assert.Equal(new[] { "transaction " + id + " Store " + 0.99 + " USD", "item " + id + " coinz_25 " + 0.99 + " 1 USD" }, Purchases());
        }

        [Fact]
        public void InvalidUsedAndExhaustedReceiptsEndInTheirEventAndALoggedException()
        {
            User user = program.SignIn("purchaseReceiptErrors");
            IPurchaseModule module = Module();
            List<string> events = new List<string>();
            module.PurchaseSuccess += i => events.Add("success " + i.Items["coinz"]);
            module.PurchaseFailed += () => events.Add("failed");
            module.PurchaseFailedReceiptExhausted += () => events.Add("exhausted");
            // The store is the one passed to Initialized, and its products keep the order given.
            IPurchaseStore store = Initialize(module, "gems_5", "coinz_25", "coinz_10");
            StandInStore.PayForPurchases = true;

            // gems_5 is refused as an invalid receipt, the first coinz_25 succeeds, and the second
            // coinz_25 is refused as already used.
            Buy(store, "gems_5", events, 1);
            Buy(store, "coinz_25", events, 2);
            Buy(store, "coinz_25", events, 3);
            // With the user at MaxCoinz, the coinz_10 receipt is reported as exhausted, and coinz
            // stay at the maximum.
            user.Coinz = ServerState.MaxCoinz;
            Buy(store, "coinz_10", events, 4);

            Assert.Equal(new[] { "failed", "success 25", "failed", "exhausted" }, events);
            // Each refusal also logs an analytics exception line: the client's message, a colon,
            // then the server's text.
            Assert.Equal(new[] {
                "exception Receipt is invalid:Invalid receipt",
                "exception Receipt is already used:Receipt already used",
                "exception Receipt is exhausted:Receipt exhausted" },
                program.Analytics.Entries.Where(e => e.StartsWith("exception ")));
            Assert.Equal(ServerState.MaxCoinz, user.Coinz);
        }

        [Fact]
        public void RestorePurchasesIsOnlyLoggedOnAndroidAndRestoresTransactionsOnIPhone()
        {
            program.SignIn("purchaseRestorer");
            IPurchaseStore store = Initialize(Module(), "coinz_25");
            // The platform and the run counter are saved first. The counter is static, so the
            // checks compare against its value at entry, not against zero.
            RuntimePlatform platform = UnityEngine.Application.platform;
            int runs = StandInStore.RestoreTransactionsRuns;
            try
            {
                // On Android, RestorePurchases only logs and leaves the restore counter unchanged.
                // On iPhone it runs one restore and logs the continuation flag.
                UnityEngine.Application.platform = RuntimePlatform.Android;
                store.RestorePurchases();
                Assert.Equal(runs, StandInStore.RestoreTransactionsRuns);
                Assert.Contains("RestorePurchases: Only available on iOS and OSX", program.Log.ToString());

                UnityEngine.Application.platform = RuntimePlatform.IPhonePlayer;
                store.RestorePurchases();
                Assert.Equal(runs + 1, StandInStore.RestoreTransactionsRuns);
                Assert.Contains("RestorePurchases continuing: True", program.Log.ToString());
            }
            finally
            {
                UnityEngine.Application.platform = platform;
            }
        }

        /// <summary>
        /// Builds a fresh module for the context's signed-in user, so callers must sign in first.
        /// </summary>
        private IPurchaseModule Module()
        {
            return program.Context.PurchaseModuleFactory.CreatePurchaseModule(
                program.Context.UserId, program.Context.PurchaseService, program.Context.Analytics);
        }

        /// <summary>
        /// Relies on Initialize raising Initialized before it returns; otherwise store stays null
        /// and the product check throws.
        /// </summary>
        private static IPurchaseStore Initialize(IPurchaseModule module, params string[] ids)
        {
            IPurchaseStore store = null;
            module.Initialized += s => store = s;
            module.Initialize(new Products(ids.Select(id => new Product(id, ProductType.Consumable)).ToList()));
            Assert.Equal(ids, store.Products.Select(p => p.Product.Name));
            return store;
        }

        /// <summary>
        /// count is the total number of events expected after this purchase, not an increment,
        /// because the list is shared across calls.
        /// </summary>
        private void Buy(IPurchaseStore store, string id, List<string> events, int count)
        {
            store.Purchase(store.FindProduct(new Product(id, ProductType.Consumable)));
            program.RunUntil(() => events.Count == count);
        }

        /// <summary>
        /// Keeps the analytics transaction and item lines in the order they were logged.
        /// </summary>
        private List<string> Purchases()
        {
            return program.Analytics.Entries.Where(e => e.StartsWith("transaction ") || e.StartsWith("item ")).ToList();
        }
    }
}
