/*
 * Builds the view models for a dialog described by the server. The constructor wraps the REST
 * dialog's title, header, body, footer, products and buttons, and parses each text into a
 * StringInfo whose variables may refer to products. BackgroundInitAsync must finish before the
 * texts or button commands are usable. It waits any configured delay, gathers every product ID the
 * dialog refers to, fetches and merges server and store product data, then links products and
 * buttons, binds the button commands and resolves the text variables. A button either closes the
 * popup, opens a link or web view, or buys its own product or the selected one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// Product is filled in later, and only for buttons in buttonsBuyPid; ExecuteCommand is
	/// assigned by initButtons.
	/// </summary>
	public class ServerDialogButtonViewModel : Model.ServerDialogButton
	{
		public ServerDialogButtonViewModel(Model.ServerDialogButton sdb)
		{
			Text = sdb.Text;
			Track = sdb.Track;
			Type = sdb.Type;
			Data = sdb.Data;
			// The StringInfo keeps the original template, because initStrings later overwrites
			// Text with the resolved display text.
			StringInfo = new StringInfo(sdb.Text);
		}
		
		public Model.Product Product { get; set; }
		public System.Windows.Input.ICommand ExecuteCommand { get; set; }
		public StringInfo StringInfo { get; set; }
	}

	public class ServerDialogProductViewModel : NotifyPropertyChanged
	{
		public ServerDialogProductViewModel(Model.ServerDialogProduct sdp)
		{
			Name = sdp.Name;
			ExternalPID = sdp.ExternalPID;
			SubscriptionPeriod = sdp.SubscriptionPeriod;
			Default = sdp.Default;
			StringInfo = new StringInfo(sdp.Name);
		}

		public string Name { get; set; }
		public string ExternalPID { get; set; }
		public string SubscriptionPeriod { get; set; }
		public bool Default { get; set; }
		public StringInfo StringInfo { get; set; }

		public Model.Product Product { get; set; }
		/// <summary>
		/// Uses the dialog's own Name and SubscriptionPeriod when they are non-empty, and otherwise
		/// the store product's values. Product.LocalizedPrice is always read, so Product must
		/// already be set by initProducts.
		/// </summary>
		public string LocalizedTitleAndPrice => Model.Product.CombineTitleAndPrice(
			!string.IsNullOrEmpty(Name) ? Name : Product.LocalizedTitle,
			Model.Product.CombinePriceAndPeriod(
				Product.LocalizedPrice,
				!string.IsNullOrEmpty(SubscriptionPeriod) ? SubscriptionPeriod : Product.SubscriptionPeriod));
	}

	public class ServerDialogViewModel : InAppPurchaseViewModelBase
	{
		public System.Windows.Input.ICommand SelectProductCommand { get; protected set; }
		public System.Windows.Input.ICommand CloseCommand { get; protected set; }

		/// <summary>
		/// GetRequiredService throws if a service is not registered, so building this view model
		/// needs every one of these services in the Host container.
		/// </summary>
		private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
		private readonly IIterablePlatformSDK iterableSDKService = Host.Services.GetRequiredService<IIterablePlatformSDK>();
		private readonly IPopupServiceController popupServiceController = Host.Services.GetRequiredService<IPopupServiceController>();
		private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
		private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
		private readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();

		public ServerDialogViewModel(Model.RestServiceServerDialog restServiceServerDialog)
		{
			SelectProductCommand = new Command<ServerDialogProductViewModel>(parameter =>
			{
				SelectedProduct = parameter;
			});
			// Every button command forwards its popup parameter here, so the command parameter
			// must be the PopupBase being shown.
			CloseCommand = new Command<PopupBase>(x =>
			{
				x.Close();
			});

			this.restServiceServerDialog = restServiceServerDialog;
			titleStringInfo = new StringInfo(restServiceServerDialog.Title);
			headerStringInfo = new StringInfo(restServiceServerDialog.Header);
			bodyStringInfo = new StringInfo(restServiceServerDialog.Body);
			footerStringInfo = new StringInfo(restServiceServerDialog.Footer);
			// A null Products list gives an empty collection, which leaves SelectedProduct null
			// after initProducts.
			products = restServiceServerDialog.Products != null ?
				new ObservableCollection<ServerDialogProductViewModel>(restServiceServerDialog.Products.Select(x => new ServerDialogProductViewModel(x))) :
				new ObservableCollection<ServerDialogProductViewModel>();
			productsStringInfo = products.Select(x => x.StringInfo).ToList();
			buttons = restServiceServerDialog.Buttons.Select(x => new ServerDialogButtonViewModel(x)).ToList();
			buttonsStringInfo = buttons.Select(x => x.StringInfo).ToList();
			// Only BuyPID buttons whose Data is a non-empty JSON string carry their own product
			// ID. Other BuyPID buttons buy whichever product is selected.
			buttonsBuyPid = buttons.Where(x =>
					x.Type == Model.ServerDialogButtonType.BuyPID &&
					x.Data != null && x.Data.Type == JTokenType.String && !string.IsNullOrEmpty(x.Data.Value<string>())).
				ToList();

			// Passed to every server fetch, store fetch, payment check and purchase, so one dialog
			// never mixes e-commerce and store products.
			useEcomm = (restServiceServerDialog.ProductType == ProductType.EComm);
		}

		private Model.RestServiceServerDialog restServiceServerDialog;
		private StringInfo titleStringInfo;
		private StringInfo headerStringInfo;
		private StringInfo bodyStringInfo;
		private StringInfo footerStringInfo;
		private List<StringInfo> productsStringInfo;
		private List<StringInfo> buttonsStringInfo;
		private bool backgroundInitialized;
		private string title;
		private string header;
		private string body;
		private string footer;
		private ObservableCollection<ServerDialogProductViewModel> products;
		private List<ServerDialogButtonViewModel> buttons;
		private List<ServerDialogButtonViewModel> buttonsBuyPid;
		private ServerDialogProductViewModel selectedProduct;
		private bool hasSubscriptions;
		private bool useEcomm;

		/// <summary>
		/// Gathers the product IDs named by variables in all dialog texts, including product names
		/// and button texts. Duplicates are removed later in getProductDataAsync.
		/// </summary>
		private IEnumerable<string> getReferencedStringVariableProductIDs()
		{
			return getReferencedStringVariableProductIDs(titleStringInfo).
				Concat(getReferencedStringVariableProductIDs(headerStringInfo)).
				Concat(getReferencedStringVariableProductIDs(bodyStringInfo)).
				Concat(getReferencedStringVariableProductIDs(footerStringInfo)).
				Concat(getReferencedStringVariableProductIDs(productsStringInfo)).
				Concat(getReferencedStringVariableProductIDs(buttonsStringInfo));
		}

		private IEnumerable<string> getReferencedStringVariableProductIDs(List<StringInfo> stringInfos)
		{
			return stringInfos.SelectMany(x => getReferencedStringVariableProductIDs(x));
		}

		private IEnumerable<string> getReferencedStringVariableProductIDs(StringInfo stringInfo)
		{
			var pids = new List<string>();
			foreach (var sv in stringInfo.Variables)
			{
				// For example, the variable "product:gold:price" splits into three parts and adds
				// "gold". A name without a colon adds nothing.
				var names = sv.Name.Split(new[] { ':' });
				if (names.Length > 1)
				{
					if (names[0] == "product")
						pids.Add(names[1]);
				}
			}
			return pids;
		}

		/// <summary>
		/// ToDictionary throws if two fetched products share an identifier. The resolver throws for
		/// a product ID that was not fetched, an unknown member or type, or a name without a colon.
		/// BackgroundInitAsync catches every such throw and leaves the dialog uninitialized.
		/// </summary>
		private void initStrings(List<Model.Product> storeProductsList)
		{
			var storeProducts = storeProductsList.ToDictionary(x => x.ProductIdentifier);
			Func<string, string> getStringVariableValue = name =>
			{
				var names = name.Split(new[] { ':' });
				if (names.Length > 1)
				{
					switch (names[0])
					{
						case "product":
							{
								// A "product" variable needs three parts, as in
								// "product:gold:title"; the third part picks the member returned
								// below.
								var pid = names[1];
								var member = names[2];
								var product = storeProducts[pid];
								switch (member)
								{
									case "title":
										return product.LocalizedTitle;
									case "description":
										return product.LocalizedDescription;
									case "price":
										return product.LocalizedPriceExtended;
									case "title_and_price":
										return product.LocalizedTitleAndPrice;
									default:
										throw new Exception($"Unsupported variable member {member}");
								}
							}
						default:
							throw new Exception($"Unsupported variable type {names[0]}");
					}
				}
				else
				{
					throw new Exception($"Unsupported variable name {name}");
				}
			};

			title = titleStringInfo.GetDisplayText(getStringVariableValue);
			header = headerStringInfo.GetDisplayText(getStringVariableValue);
			body = bodyStringInfo.GetDisplayText(getStringVariableValue);
			footer = footerStringInfo.GetDisplayText(getStringVariableValue);
			// Button texts and product names are replaced in place with resolved text. Product
			// names feed LocalizedTitleAndPrice.
			foreach (var button in buttons)
				button.Text = button.StringInfo.GetDisplayText(getStringVariableValue);
			foreach (var product in products)
				product.Name = product.StringInfo.GetDisplayText(getStringVariableValue);
		}

		/// <summary>
		/// Every dialog product must match a fetched product by ExternalPID, or this throws. The
		/// default is the first product marked Default, else the first product. An empty list gives
		/// null, which the setter ignores.
		/// </summary>
		private void initProducts(List<Model.Product> storeProducts)
		{
			foreach (var product in products)
			{
				var sp = storeProducts.Where(x => x.ProductIdentifier == product.ExternalPID).FirstOrDefault();
				if (sp == null)
					throw new Exception($"Missing product {product.ExternalPID}");
				product.Product = sp;
			}
			SelectedProduct = products.FirstOrDefault(x => x.Default) ??
				products.FirstOrDefault();
		}

		/// <summary>
		/// BuyPID buttons get their product first, so the purchase command can prefer it. A button
		/// of any type not handled below keeps a null ExecuteCommand.
		/// </summary>
		private void initButtons(List<Model.Product> storeProducts)
		{
			foreach (var button in buttonsBuyPid)
			{
				var sp = storeProducts.Where(x => x.ProductIdentifier == button.Data.Value<string>()).FirstOrDefault();
				if (sp == null)
					throw new Exception($"Missing product {button.Data}");
				button.Product = sp;
			}
			foreach (var button in buttons)
			{
				switch (button.Type)
				{
					case Model.ServerDialogButtonType.Cancel:
						button.ExecuteCommand = new Command<PopupBase>(popup =>
						{
							trackButtonExecute(button.Track);
							CloseCommand.Execute(popup);
						});
						break;
					case Model.ServerDialogButtonType.Link:
						button.ExecuteCommand = new Command<PopupBase>(popup =>
						{
							trackButtonExecute(button.Track);
							openLink(button.Data.Value<string>());
							CloseCommand.Execute(popup);
						});
						break;
					case Model.ServerDialogButtonType.LinkNoClose:
						button.ExecuteCommand = new Command<PopupBase>(popup =>
						{
							trackButtonExecute(button.Track);
							openLink(button.Data.Value<string>());
						});
						break;
					case Model.ServerDialogButtonType.LinkWebView:
					case Model.ServerDialogButtonType.LinkWebViewNoClose:
						// Hides the dialog popup while the web view is open and shows it again
						// afterwards, closing it first only for LinkWebView. ConfigureAwait(true)
						// keeps the code after the web view on the captured context for
						// ShowHidden. A true result refreshes the account status.
						button.ExecuteCommand = new Command<PopupBase>(async popup =>
						{
							trackButtonExecute(button.Track);
							if (button.Type == Model.ServerDialogButtonType.LinkWebView)
								CloseCommand.Execute(popup);
							popupServiceController.Hide(typeof(ServerDialogPopup));
							var res = await deviceInfoService.
								OpenUrlInWebUIControlAsync(button.Data.Value<string>()).
								ConfigureAwait(true);
							popupServiceController.ShowHidden(typeof(ServerDialogPopup));
							if (res.HasValue && res.Value)
								await accountService.FetchAccountStatusAsync().ConfigureAwait(false);
						});
						break;
					case Model.ServerDialogButtonType.BuyPID:
						button.ExecuteCommand = new Command<PopupBase>(popup =>
						{
							trackButtonExecute(button.Track);
							// The button's own product wins; otherwise the currently selected
							// dialog product is bought.
							buyProduct(button.Product ?? SelectedProduct.Product);
							CloseCommand.Execute(popup);
						});
						break;
				}
			}
		}

		/// <summary>
		/// Delay is only awaited when it holds an int, which Task.Delay treats as milliseconds.
		/// Products are linked before strings are resolved, and SelectedProduct is set inside
		/// initProducts.
		/// </summary>
		public async Task BackgroundInitAsync()
		{
			try
			{
				if (restServiceServerDialog.Delay is Int32 delay)
					await Task.Delay(delay).ConfigureAwait(false);

				var storeProducts = await getProductDataAsync().ConfigureAwait(false);
				initProducts(storeProducts);
				initButtons(storeProducts);
				initStrings(storeProducts);
				// True when any fetched product has a non-empty subscription period.
				hasSubscriptions = storeProducts.Any(x => !string.IsNullOrEmpty(x.SubscriptionPeriod));
				var track = restServiceServerDialog.Track;
				if (!string.IsNullOrEmpty(track))
					analyticsEventTrackerService.LogCustomEvent(track);
				// Set true only after every step has succeeded. Any exception, including a missing
				// product or a fetch failure, is logged and sets this to false.
				BackgroundInitialized = true;
			}
			catch (Exception ex)
			{
				Logger.Log($"ERROR: ServerDialogViewModel.BackgroundInitAsync: Failed initializing Server Dialog - {ex}");
				BackgroundInitialized = false;
			}
		}

		private void trackButtonExecute(string track)
		{
			if (!string.IsNullOrEmpty(track))
				analyticsEventTrackerService.LogCustomEvent(track);
		}

		/// <summary>
		/// Only absolute URIs are opened; anything else is silently ignored. The method is async
		/// void, so callers do not wait for the URL to open.
		/// </summary>
		private async void openLink(string link)
		{
			if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri))
				await deviceInfoService.OpenUrlAsync(uri.AbsoluteUri).ConfigureAwait(false);
		}

		/// <summary>
		/// In-app message auto display and the server action queue are paused while the purchase
		/// starts. The finally block restores both and clears IsLoading whenever the method leaves
		/// its try block, even if a check fails. Failures from the two checks are swallowed, so no
		/// purchase starts and nothing is reported.
		/// </summary>
		private async void buyProduct(Model.Product product)
		{
			Logger.Log("INFO: ServerDialogViewModel.buyProduct");
			iterableSDKService.SetInAppMessageAutoDisplay(false);
			restService.PauseServerActionQueue();
			IsLoading = true;
			try
			{
				if (!IsPurchaseAvailable)
				{
					throw new Exception("Device can't purchase");
				}
				if (!await CheckCanMakePaymentsAsync(useEcomm).ConfigureAwait(true))
				{
					throw new Exception("Account can't make payments");
				}
				if (!string.IsNullOrWhiteSpace(product?.CurrencyCode))
					Logger.Log($"INFO: ServerDialogViewModel.buyProduct: CurrencyCode={product.CurrencyCode}");
				else
					Logger.Log($"WARNING: ServerDialogViewModel.buyProduct: CurrencyCode is null");

				PurchaseProduct(product, useEcomm, null);
			}
			catch { }
			finally
			{
				IsLoading = false;
				restService.ResumeServerActionQueue();
				iterableSDKService.SetInAppMessageAutoDisplay(true);
			}
		}

		private async Task<List<Model.Product>> getProductDataAsync()
		{
			// IDs come from three sources: BuyPID buttons, dialog products and text variables.
			// Distinct then collapses repeats, so three references to "gold" cause one request.
			var pidsFromButtons = buttonsBuyPid.Select(x => x.Data.Value<string>()).ToList();
			var pidsFromDialogProducts = products.Select(p => p.ExternalPID).ToList();
			var pidsFromStringInfo = getReferencedStringVariableProductIDs();

			var pids = pidsFromButtons.Concat(pidsFromDialogProducts).Concat(pidsFromStringInfo).
				Distinct().ToList();
			// With no IDs, the method returns an empty list without calling the server or the
			// store.
			if (pids.Count == 0)
				return new List<Model.Product>();

			var serverProducts = await GetServerProductsAsync(pids, useEcomm).ConfigureAwait(true);
			if (serverProducts == null)
				throw new Exception("Failed to fetch product data from the server");

			var storeProducts = await RequestProductDataAsync(pids, useEcomm).ConfigureAwait(false);
			if (storeProducts == null)
				throw new Exception("Failed to fetch product data from the store");

			// A null result from the server fetch, the store fetch or the merge turns into an
			// exception, which BackgroundInitAsync catches.
			var mergedProducts = MergeProductData(serverProducts, storeProducts, out Model.Product defaultProduct);

			if (mergedProducts == null)
				throw new Exception("Unable to merge products");

			return mergedProducts;
		}

		public string Title => title;
		public string Body => body;
		public string Header => header;
		public string Footer => footer;
		public ObservableCollection<ServerDialogProductViewModel> Products => products;
		public List<ServerDialogButtonViewModel> Buttons => buttons;
		public ServerDialogProductViewModel SelectedProduct
		{
			get => selectedProduct;
			// On a change to a non-null value, Selected is cleared on every product's store
			// Product and set on the new one. This requires each product's Product to be linked
			// first.
			set
			{
				if (SetField(ref selectedProduct, value) &&
					value != null)
				{
					foreach (var product in Products)
						product.Product.Selected = false;
					selectedProduct.Product.Selected = true;
				}
			}
		}
		public bool HasSubscriptions => hasSubscriptions;
		public bool BackgroundInitialized
		{
			get => backgroundInitialized;
			set => SetField(ref backgroundInitialized, value);
		}
	}
}
