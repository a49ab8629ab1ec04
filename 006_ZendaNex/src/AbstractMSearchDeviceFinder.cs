/*
 * Discovers network devices with SSDP: each search sends M-SEARCH datagrams from every usable
 * local IPv4 address, collects the unicast replies, downloads the description XML named in each
 * reply's location header, and passes the parsed fields to the subclass through FoundDevice.
 * StartSearch routes every search through taskQueue. startSearchAsync raises SearchStarted, clears
 * the state, runs searchAsync and then raises SearchEnded. Receive callbacks run on pool threads
 * and share discoveredLocations under a semaphore, so each location is fetched once per search.
 * Subclasses add or remove devices through AddDevice and RemoveDevice, which marshal to the main
 * thread when needed and raise DeviceFound or DeviceLost.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

using Microsoft.Extensions.DependencyInjection;

using Xamarin.Forms;

namespace ZendaNex
{

    /// <summary>
    /// The self-referencing constraint lets Instance return the concrete subclass type, and new()
    /// lets the lazy singleton construct it.
    /// </summary>
    public abstract class AbstractMSearchDeviceFinder<T> : IDisposable where T : AbstractMSearchDeviceFinder<T>, new()
    {

        /// <summary>
        /// Raised by addDevice once a device that Devices did not already contain has been
        /// appended.
        /// </summary>
        public event EventHandler<IDevice> DeviceFound;

        /// <summary>
        /// Raised by removeDevice only when the device was actually present and has been removed.
        /// </summary>
        public event EventHandler<IDevice> DeviceLost;

        /// <summary>
        /// Raised with null arguments at the start of each queued search, after IsBusy becomes
        /// true.
        /// </summary>
        public event EventHandler SearchStarted;

        /// <summary>
        /// Raised with null arguments even when the search throws, because startSearchAsync raises
        /// it from a finally block.
        /// </summary>
        public event EventHandler SearchEnded;

        /// <summary>
        /// This is the standard SSDP multicast group; together with MulticastPort it forms both the
        /// HOST header value and the send destination.
        /// </summary>
        protected const string MulticastIP = "239.255.255.250";

        protected const int MulticastPort = 1900;

        /// <summary>
        /// Kept when the description has no manufacturer element.
        /// </summary>
        protected const string DefaultManufacturer = "UnknownDefaultManufacturer";

        private static readonly string[] HeaderSplitStrings = new[] { "\r\n" };

        private const string StatusLineEndMarker = "\r\n";

        private const string HeaderSeparator = "\r\n";

        private const string HeadersEndMarker = "\r\n\r\n";

        private const string LocationHeaderName = "location:";

        /// <summary>
        /// Stripped case-insensitively from the start of the UDN value.
        /// </summary>
        private const string UUIDPrefix = "uuid:";

        /// <summary>
        /// ExecutionAndPublication ensures that concurrent first reads of Instance still construct
        /// only one object.
        /// </summary>
        private static readonly Lazy<T> lazyInstance = new Lazy<T>(() => new T(),
                                                                   System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// The services are resolved when the instance is constructed, so Host.Services must
        /// already have them registered or GetRequiredService throws.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        private readonly IUserAgent userAgentService = Host.Services.GetRequiredService<IUserAgent>();

        private readonly IThreadingHelper threadingHelperService = Host.Services.GetRequiredService<IThreadingHelper>();

        /// <summary>
        /// Guards discoveredLocations, because receive callbacks from several sockets run
        /// concurrently on pool threads.
        /// </summary>
        private SemaphoreSlim discoveredLocationsSemaphoreSlim = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Holds the locations that have already been claimed for a description fetch in the
        /// current search. It is cleared at the start of each search so that a device can be
        /// fetched again later.
        /// </summary>
        private List<Uri> discoveredLocations = new List<Uri>();

        private TaskQueue taskQueue = new TaskQueue(1);

        /// <summary>
        /// This list is not synchronized. It is changed by addDevice and removeDevice and cleared
        /// by startSearchAsync when clear is true.
        /// </summary>
        public List<IDevice> Devices { get; protected set; } = new List<IDevice>();

        public static T Instance => lazyInstance.Value;

        protected AbstractMSearchDeviceFinder()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing Devices here raises no DeviceLost. Afterwards the semaphore and the queue are
        /// null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Logger.Log($"INFO: {GetType().Name}.Dispose");

                Devices.Clear();

                discoveredLocationsSemaphoreSlim.Dispose();
                discoveredLocationsSemaphoreSlim = null;

                taskQueue.Dispose();
                taskQueue = null;
            }
        }

        public virtual void UpdateDevices()
        {
            Logger.Log($"INFO: {GetType().Name}.UpdateDevices");

            // Passing true empties Devices before the new search, so only devices that answer
            // again (and that the subclass re-adds) remain.
            StartSearch(true);
        }

        /// <summary>
        /// Failures are logged rather than thrown: the method returns null, and
        /// processReceivedMessageAsync treats null or whitespace as a failed lookup.
        /// </summary>
        protected virtual async Task<string> GetDeviceXMLInfoAsync(Uri deviceUri)
        {
            Logger.Log($"INFO: {GetType().Name}.GetDeviceXMLInfoAsync: Uri {deviceUri?.AbsoluteUri}");

            try
            {
                using (var client = new ExtendedHttpClient())
                {
                    client.DefaultRequestHeaders.Add("User-Agent", userAgentService.GetUserAgent());

                    var response = await client.GetAsync(deviceUri).ConfigureAwait(false);
                    if (response == null)
                    {
                        throw new ApplicationException("Response message is null");
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new ApplicationException($"Response message has status code {response.StatusCode}");
                    }

                    // The body is decoded as UTF-8 no matter what charset the response declares.
                    var data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (data == null)
                    {
                        throw new ApplicationException("Read data is null");
                    }
                    if (data.Length == 0)
                    {
                        throw new ApplicationException("Read data is empty");
                    }

                    return Encoding.UTF8.GetString(data);
                }
            }
            catch (ApplicationException e)
            {
                // An ApplicationException marks an expected failure and is logged as a warning;
                // any other exception is logged as an error.
                Logger.Log($"WARNING: {GetType().Name}.GetDeviceXMLInfoAsync: {e.Message}");
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {GetType().Name}.GetDeviceXMLInfoAsync: {e.Message}");
            }

            return null;
        }

        /// <summary>
        /// Returns the first location header parsed as an absolute URI. If that first value cannot
        /// be parsed, the exception leaves the loop, so later location headers are never examined
        /// and null is returned.
        /// </summary>
        protected virtual Uri GetLocationFromHeaders(IEnumerable<string> headers)
        {
            try
            {
                if (headers == null)
                {
                    throw new ApplicationException("headers are null");
                }

                foreach (var header in headers)
                {
                    if (header.StartsWith(LocationHeaderName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!Uri.TryCreate(header.Substring(LocationHeaderName.Length).Trim(),
                                           UriKind.Absolute,
                                           out Uri result))
                        {
                            throw new ApplicationException("Uri creation failed");
                        }
                        return result;
                    }
                }
            }
            catch (ApplicationException e)
            {
                Logger.Log($"WARNING: {GetType().Name}.GetLocationFromHeaders: {e.Message}");
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {GetType().Name}.GetLocationFromHeaders: {e.Message}");
            }

            return null;
        }

        /// <summary>
        /// This is async void, so callers cannot await it; completion can be seen through
        /// SearchEnded or IsBusy. On Mac Catalyst it returns at once, and no search events are
        /// raised.
        /// </summary>
        public async void StartSearch(bool clear = false)
        {
            Logger.Log($"INFO: {GetType().Name}.StartSearch");

            if (deviceInfoService.IsMacCatalyst)
            {
                Logger.Log($"INFO: {GetType().Name}.StartSearch: Skipping search on catalyst");
                return;
            }

            await taskQueue.EnqueueAndWaitAsync(() => startSearchAsync(clear)).ConfigureAwait(true);
        }

        /// <summary>
        /// The nested finally blocks ensure that SearchEnded fires even if the search throws, and
        /// that IsBusy is reset even if a SearchEnded handler throws.
        /// </summary>
        private async Task startSearchAsync(bool clear)
        {
            IsBusy = true;

            try
            {
                RaiseSearchStarted();

                try
                {
                    if (clear)
                    {
                        Devices.Clear();
                    }

                    // The clear is done under the semaphore because callbacks from an earlier
                    // search may still be fetching descriptions and adding to the list.
                    try
                    {
                        await discoveredLocationsSemaphoreSlim.WaitAsync().ConfigureAwait(true);

                        discoveredLocations.Clear();
                    }
                    finally
                    {
                        discoveredLocationsSemaphoreSlim.Release();
                    }

                    await searchAsync().ConfigureAwait(true);
                }
                finally
                {
                    RaiseSearchEnded();
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Subclasses can override this to change how a search is carried out; the default sends
        /// SSDP M-SEARCH.
        /// </summary>
        protected virtual Task searchAsync() => mSearchAsync();

        private async Task mSearchAsync()
        {
            try
            {
                Logger.Log($"INFO: {GetType().Name}.mSearchAsync: Executing");

                var mSearchMessage = "M-SEARCH * HTTP/1.1" + HeaderSeparator +
                                     "HOST: " + MulticastIP + ":" + MulticastPort.ToString(CultureInfo.InvariantCulture) + HeaderSeparator +
                                     "MAN: \"" + MSearchMAN + "\"" + HeaderSeparator +
                                     "MX: " + MSearchMXSeconds.ToString(CultureInfo.InvariantCulture) + HeaderSeparator +
                                     "ST: " + MSearchST + HeadersEndMarker;

                var dataToSend = Encoding.UTF8.GetBytes(mSearchMessage);

                var multicastEndpoint = new IPEndPoint(IPAddress.Parse(MulticastIP), MulticastPort);

                List<IPEndPoint> endPoints;
                try
                {
                    // Collects the non-loopback IPv4 addresses of interfaces that are up, can send
                    // and support multicast. Port 0 lets the OS choose a port, and Distinct drops
                    // addresses that appear more than once.
                    endPoints = NetworkInterface
                                .GetAllNetworkInterfaces()
                                .Select(x =>
                                {
                                    if (x.IsReceiveOnly ||
                                        !x.SupportsMulticast ||
                                        (x.OperationalStatus != OperationalStatus.Up))
                                    {
                                        return null;
                                    }

                                    return x.GetIPProperties()?.UnicastAddresses;
                                })
                                .Where(x => (x != null))
                                .SelectMany(x => x)
                                .Where(x => ((x.Address.AddressFamily == AddressFamily.InterNetwork) && (!IPAddress.IsLoopback(x.Address))))
                                .Select(x => new IPEndPoint(x.Address, 0))
                                .Distinct()
                                .ToList();
                }
                catch (Exception e)
                {
                    Logger.Log($"ERROR: {GetType().Name}.mSearchAsync: Exception occured while acquiring local end points - {e}");
                    endPoints = new List<IPEndPoint>();
                }

                // If no address qualifies, or enumeration threw, a single socket bound to
                // IPAddress.Any is used so the search can still go out.
                if (!endPoints.Any())
                {
                    Logger.Log($"WARNING: {GetType().Name}.mSearchAsync: No local end points discovered - forced to use any.");
                    endPoints.Add(new IPEndPoint(IPAddress.Any, 0));
                }

                var tasks = new List<Task>();
                foreach (var localEndPoint in endPoints)
                {
                    // Runs one independent sender and receiver per local address; WhenAll below
                    // waits until every one of them has reached its timeout or failed.
                    var task = Task.Run(async () =>
                    {
                        try
                        {
                            Logger.Log($"INFO: {GetType().Name}.mSearchAsync({localEndPoint?.ToString()}): Task started");

                            using (var udpClient = new UdpClient(AddressFamily.InterNetwork))
                            {
                                udpClient.Client.EnableBroadcast = true;

                                // Replies to an M-SEARCH are unicast back to the source address
                                // and port, so the same bound socket receives them.
                                udpClient.Client.Bind(localEndPoint);

                                using (var cts = new CancellationTokenSource())
                                {
                                    var state = new AsyncState { Client = udpClient, CancellationTokenSource = cts };

                                    // The receives are posted before anything is sent, so early
                                    // replies are not missed. With the default of 5, five receives
                                    // are pending per socket, and each callback re-arms one of
                                    // them.
                                    for (var i = 0; i < ReceiveCount; i++)
                                    {
                                        udpClient.BeginReceive(receiveCallback, state);
                                    }

                                    try
                                    {
                                        // Selects the outgoing interface for multicast. A failure
                                        // is ignored, and the OS then picks the interface.
                                        udpClient.Client.SetSocketOption(SocketOptionLevel.IP,
                                                                         SocketOptionName.MulticastInterface,
                                                                         localEndPoint.Address.GetAddressBytes());
                                    }
                                    catch
                                    {
                                    }

                                    // Off by default: M-SEARCH replies arrive by unicast, so group
                                    // membership is not needed to receive them.
                                    if (JoinMulticastGroup)
                                    {
                                        try
                                        {
                                            udpClient.Client.SetSocketOption(SocketOptionLevel.IP,
                                                                             SocketOptionName.AddMembership,
                                                                             new MulticastOption(multicastEndpoint.Address,
                                                                                                 localEndPoint.Address));
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // With the default of 10 seconds, the token cancels 10,000 ms
                                    // after this line.
                                    cts.CancelAfter(SearchTimeoutSeconds * 1000);

                                    // Each round sends two copies of the request and then waits
                                    // MSearchDelayBetweenMessages. With the defaults, rounds start
                                    // at about 0, 3, 6 and 9 seconds, giving roughly 8 datagrams.
                                    // The cancellation at 10 seconds then interrupts the delay
                                    // with TaskCanceledException.
                                    while (!cts.IsCancellationRequested)
                                    {
                                        await udpClient.SendAsync(dataToSend, dataToSend.Length, multicastEndpoint).ConfigureAwait(false);

                                        if (!cts.IsCancellationRequested)
                                        {
                                            await udpClient.SendAsync(dataToSend, dataToSend.Length, multicastEndpoint).ConfigureAwait(false);
                                        }

                                        await Task.Delay(MSearchDelayBetweenMessages, cts.Token).ConfigureAwait(false);
                                    }

                                    // Leaving the using blocks disposes the token source and then
                                    // the socket. The token is already cancelled by then, so
                                    // pending callbacks skip EndReceive.
                                    return;
                                }
                            }
                        }
                        catch (TaskCanceledException)
                        {
                            return;
                        }
                        catch (Exception e)
                        {
                            Logger.Log($"ERROR: {GetType().Name}.mSearchAsync({localEndPoint?.ToString()}): {e.Message}");
                            return;
                        }
                        finally
                        {
                            Logger.Log($"INFO: {GetType().Name}.mSearchAsync({localEndPoint?.ToString()}): Task ended");
                        }
                        });

                    tasks.Add(task);
                }

                await Task.WhenAll(tasks).ConfigureAwait(false);
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {GetType().Name}.mSearchAsync: Exception - {e.Message}");
                return;
            }
            finally
            {
                Logger.Log($"INFO: {GetType().Name}.mSearchAsync: Complete");
            }
        }

        /// <summary>
        /// BeginReceive completes into this async void method, so every exception must be caught
        /// here. The next receive is posted before the datagram is processed, which lets later
        /// replies arrive while this one waits on the HTTP fetch.
        /// </summary>
        private async void receiveCallback(IAsyncResult ar)
        {
            try
            {
                if (ar == null)
                {
                    throw new ApplicationException("async result is null");
                }

                var state = ar.AsyncState as AsyncState;
                if (state == null)
                {
                    throw new ApplicationException("state is null");
                }

                var client = state.Client;
                if (client == null)
                {
                    throw new ApplicationException("client is null");
                }

                var cts = state.CancellationTokenSource;
                if (cts == null)
                {
                    throw new ApplicationException("cts is null");
                }

                // Once the token is cancelled, the datagram is neither ended nor processed, and no
                // new receive is posted.
                if (!cts.IsCancellationRequested)
                {
                    IPEndPoint endPoint = null;
                    var receivedData = client.EndReceive(ar, ref endPoint);

                    if (!cts.IsCancellationRequested)
                    {
                        client.BeginReceive(receiveCallback, state);
                    }

                    if (receivedData == null)
                    {
                        throw new ApplicationException("receivedData is null");
                    }
                    if (receivedData.Length == 0)
                    {
                        throw new ApplicationException("receivedData is empty");
                    }

                    await processReceivedMessageAsync(endPoint,
                                                      Encoding.UTF8.GetString(receivedData,
                                                                              0,
                                                                              receivedData.Length)).ConfigureAwait(false);
                }
            }
            catch (ObjectDisposedException)
            {
                // just ignore if the client has been Dispose()'ed
            }
            catch (ApplicationException e)
            {
                Logger.Log($"WARNING: {GetType().Name}.receiveCallback: {e.Message}");
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {GetType().Name}.receiveCallback: {e.Message}");
            }
        }

        /// <summary>
        /// Expects an SSDP response such as "HTTP/1.1 200 OK", then header lines and a blank line.
        /// Splitting the status line on spaces gives "200" as the second part. Only 200 goes on to
        /// the location lookup, and 412 is dropped silently.
        /// </summary>
        private async Task processReceivedMessageAsync(IPEndPoint endPoint, string receivedMessage)
        {
            try
            {
                if (string.IsNullOrEmpty(receivedMessage))
                {
                    throw new ApplicationException("receivedMessage is null/empty");
                }

                var statusLineEndMarkerLocation = receivedMessage.IndexOf(StatusLineEndMarker, StringComparison.Ordinal);
                if (statusLineEndMarkerLocation == -1)
                {
                    throw new ApplicationException("receivedMessage is missing status line end marker");
                }

                var statusLine = receivedMessage.Substring(0, statusLineEndMarkerLocation);
                if (string.IsNullOrEmpty(statusLine))
                {
                    throw new ApplicationException("receivedMessage has null/empty status");
                }

                var statusParts = statusLine.Split(new[] { ' ' });
                if (statusParts.Length < 2)
                {
                    throw new ApplicationException($"receivedMessage has malformed status line {statusLine}");
                }

                var statusCode = statusParts[1].Trim();
                if (statusCode == "412")
                {
                    // 412 Precondition Failed - Error code indicating that one or more of the search target headers are not supported by the device. The device MUST return an HTTP error 412 Precondition Failed.
                    return;
                }
                if (statusCode != "200")
                {
                    throw new ApplicationException($"receivedMessage has unexpected status code {statusCode}");
                }

                // The search begins at the status line's CRLF, so a reply with no headers finds
                // the end marker at that same index.
                var headersEndMarkerLocation = receivedMessage.IndexOf(HeadersEndMarker, statusLineEndMarkerLocation, StringComparison.Ordinal);
                if (headersEndMarkerLocation == -1)
                {
                    throw new ApplicationException("receivedMessage is missing headers end marker");
                }

                // The HeaderSeparator terms cancel out, so the length is the distance between the
                // two markers. For example, with the status line end at 15 and the headers end at
                // 60, this takes 45 characters from index 17. That keeps the last header's CRLF,
                // which the split then discards. A reply with no headers yields an empty string
                // and fails at the location check.
                var headersString = receivedMessage.Substring(statusLineEndMarkerLocation + StatusLineEndMarker.Length,
                                                              headersEndMarkerLocation + HeaderSeparator.Length - statusLineEndMarkerLocation - HeaderSeparator.Length);

                var headerLines = headersString.Split(HeaderSplitStrings, StringSplitOptions.RemoveEmptyEntries);

                var uriLocation = GetLocationFromHeaders(headerLines);
                if (uriLocation == null)
                {
                    throw new ApplicationException($"Unable to find location header, receivedMessage='{receivedMessage}'");
                }

                // Checking and adding together under the semaphore means duplicate replies for the
                // same URI fetch the description only once. Duplicates come from the two copies
                // per round, several interfaces, and repeated rounds.
                await discoveredLocationsSemaphoreSlim.WaitAsync().ConfigureAwait(false);

                try
                {
                    if (discoveredLocations.Contains(uriLocation))
                    {
                        // already processed
                        return;
                    }

                    // The location is recorded before the fetch, so a failed fetch is not retried
                    // until the next search clears the list.
                    discoveredLocations.Add(uriLocation);
                }
                finally
                {
                    discoveredLocationsSemaphoreSlim.Release();
                }

                var xmlData = await GetDeviceXMLInfoAsync(uriLocation).ConfigureAwait(false);
                if (string.IsNullOrWhiteSpace(xmlData))
                {
                    throw new ApplicationException($"'xmlData' is null/empty, receivedMessage='{receivedMessage}'");
                }

                var xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xmlData);

                // Only the first element named "device" in document order is read. Any later
                // device elements are ignored.
                var deviceElements = xmlDocument.GetElementsByTagName("device");

                if (deviceElements.Count <= 0)
                {
                    throw new ApplicationException($"No device tags found, xmlData='{xmlData}'");
                }

                var friendlyName = string.Empty;
                var udn = string.Empty;
                var manufacturer = DefaultManufacturer;

                // Only the direct child elements of that device are examined, and names are
                // lower-cased so that friendlyName and UDN match.
                foreach (var deviceNode in deviceElements[0].ChildNodes.OfType<XmlElement>())
                {
                    switch (deviceNode?.Name?.ToLowerInvariant())
                    {
                        case "friendlyname":
                            friendlyName = deviceNode.InnerText?.Trim();
                            break;

                        case "udn":
                            udn = deviceNode.InnerText?.Trim();
                            // For example, "uuid:1234-abcd" becomes "1234-abcd"; a value without
                            // the prefix is kept as it is.
                            if (udn?.StartsWith(UUIDPrefix, StringComparison.OrdinalIgnoreCase) == true)
                            {
                                udn = udn.Substring(UUIDPrefix.Length);
                            }
                            break;

                        case "manufacturer":
                            // The manufacturer is lower-cased; an element that is present but
                            // empty yields an empty string instead of DefaultManufacturer.
                            manufacturer = deviceNode.InnerText?.ToLowerInvariant()?.Trim();
                            break;
                    }
                }

                if (string.IsNullOrWhiteSpace(friendlyName))
                {
                    throw new ApplicationException($"Unable to find friendly name, xmlData='{xmlData}'");
                }

                if (string.IsNullOrWhiteSpace(udn))
                {
                    throw new ApplicationException($"Unable to find udn, xmlData='{xmlData}'");
                }

                // The subclass receives the whole description lower-cased in the invariant
                // culture, plus the original location URI. It decides whether to call AddDevice.
                FoundDevice(friendlyName, udn, manufacturer, xmlData.ToLower(CultureInfo.InvariantCulture), uriLocation);
            }
            catch (ApplicationException e)
            {
                Logger.Log($"WARNING: {GetType().Name}.processReceivedMessageAsync({endPoint?.ToString()}, ...): {e.Message}");
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {GetType().Name}.processReceivedMessageAsync({endPoint?.ToString()}, ...): {e.Message}");
            }
        }

        /// <summary>
        /// When marshalled, BeginInvokeOnMainThread queues the work, so the device may not be in
        /// Devices yet when this returns.
        /// </summary>
        public void AddDevice<TDevice>(TDevice device) where TDevice : IDevice
        {
            if (threadingHelperService.InvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() => addDevice(device));
            }
            else
            {
                addDevice(device);
            }
        }

        private void addDevice<TDevice>(TDevice device) where TDevice : IDevice
        {
            // Duplicates are detected through IDevice equality, which is reference equality unless
            // the device type overrides Equals.
            if (Devices.Contains(device))
            {
                Logger.Log($"WARNING: {GetType().Name}.addDevices: Device already added: ID={device.ID}, Name={device.FriendlyName}");
                return;
            }

            Logger.Log($"INFO: {GetType().Name}.addDevices: Adding Device: ID={device.ID}, Name={device.FriendlyName}");

            Devices.Add(device);

            DeviceFound?.Invoke(this, device);
        }

        /// <summary>
        /// Marshals to the main thread in the same way as AddDevice.
        /// </summary>
        public void RemoveDevice(IDevice device)
        {
            if (threadingHelperService.InvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() => removeDevice(device));
            }
            else
            {
                removeDevice(device);
            }
        }

        private void removeDevice(IDevice device)
        {
            if (!Devices.Contains(device))
            {
                Logger.Log($"WARNING: {GetType().Name}.removeDevice: Device does not exist: ID={device.ID}, Name={device.FriendlyName}");
                return;
            }

            Logger.Log($"INFO: {GetType().Name}.removeDevice: Removing Device: ID={device.ID}, Name={device.FriendlyName}");

            Devices.Remove(device);

            DeviceLost?.Invoke(this, device);
        }

        protected void RaiseSearchStarted()
        {
            SearchStarted?.Invoke(this, null);
        }

        protected void RaiseSearchEnded()
        {
            SearchEnded?.Invoke(this, null);
        }

        /// <summary>
        /// The search target that subclasses must supply for the ST header.
        /// </summary>
        protected abstract string MSearchST { get; }

        /// <summary>
        /// Sent as the MX header.
        /// </summary>
        protected virtual int MSearchMXSeconds => 3;

        protected virtual int SearchTimeoutSeconds => 10;

        /// <summary>
        /// The delay in milliseconds between send rounds in mSearchAsync.
        /// </summary>
        protected virtual int MSearchDelayBetweenMessages => 3000;

        /// <summary>
        /// The number of receives kept pending on each socket.
        /// </summary>
        protected virtual int ReceiveCount => 5;

        protected virtual string MSearchMAN => "ssdp:discover";

        protected virtual bool JoinMulticastGroup => false;

        /// <summary>
        /// True from the start of a queued search until after SearchEnded has been raised.
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// Called from pool threads, possibly concurrently for different locations, but at most
        /// once per location in each search.
        /// </summary>
        protected abstract void FoundDevice(string friendlyName,
                                            string udn,
                                            string manufacturer,
                                            string xml,
                                            Uri location);

        /// <summary>
        /// Passed as the BeginReceive state so that receiveCallback can reach the socket and its
        /// cancellation source.
        /// </summary>
        private sealed class AsyncState
        {
            public UdpClient Client { get; set; }
            public CancellationTokenSource CancellationTokenSource { get; set; }
        }
    }

}
