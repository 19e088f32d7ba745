/*
 * Drives one networked audio device over JSON messages that travel through a shared publisher and
 * listener pair, and mirrors its state in public fields that are each followed by a matching
 * event. Init registers the device's IP address and starts a 30-second setup timer. That timer
 * sends identity queries and, on its second tick, starts a one-second poll timer that sends each
 * subscription request in turn. Replies for this IP reach ReceiveDataHandler, which clears the
 * unanswered-send counter and passes the text to ProcessFeedback. ProcessFeedback routes on the
 * top-level JSON key and either stores a value or reacts to an error code by resending the
 * matching request. SendData counts sends that get no reply, and ReceiveDataHandler and SetupData
 * both read that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Cryptography;
using Crestron.SimplSharp.CrestronSockets;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelnoVan
{
	/// <summary>
	/// Each instance serves one device address, and all of its shared state lives in instance
	/// fields, except for the static subLANTALIA2 map.
	/// </summary>
	public class FenlanixLANTALIA2Class
	{
		// Define socket event
		public event EventHandler CustomSocketReceive;
		/// <summary>
		/// CustomSocketCommunicating fires with nCommunicating set to 1 on the first reply after
		/// any send, and with it set to 0 once more than 10 sends have gone unanswered. Every event
		/// here is raised by direct Invoke right after its backing field is written, so handlers
		/// read the new value.
		/// </summary>
		public event EventHandler CustomSocketCommunicating;
		public event EventHandler CustomSocketDeviceName;
		public event EventHandler CustomSocketDeviceIdentityProduct;
		public event EventHandler CustomSocketDeviceLocation;
		public event EventHandler CustomSocketDevicePosition;
		public event EventHandler CustomSocketAudioOutLevelDb;
		public event EventHandler CustomSocketAudioEquPreset;
		public event EventHandler CustomSocketAudioAttenutation;
		public event EventHandler CustomSocketAudioSourceDetection;
		public event EventHandler CustomSocketAudioMute;
		public event EventHandler CustomSocketAudioEQLevels;
		public event EventHandler CustomSocketBeamElevation;
		public event EventHandler CustomSocketBeamAzimuth;
		public event EventHandler CustomSocketLEDBrightness;
		/// <summary>
		/// Raised after OSCError is set, either to a bare numeric code or to an "Error #n for
		/// command x" text built from a subscribe error.
		/// </summary>
		public event EventHandler CustomSocketOSCError;

		/// <summary>
		/// Set in Subscribe from FenlanixClass.PublisherList, and handed back in Unsubscribe.
		/// </summary>
		public Publisher _publisher;
		Listener _listener = new Listener();			

		// Private variables
		private IPAddress gsIPAddress;
		/// <summary>
		/// Holds 0 or 1, so repeated Subscribe or Unsubscribe calls attach or detach the handler
		/// only once.
		/// </summary>
		private short gnSubscribingStatus;
			
		/// <summary>
		/// Static, so every instance shares it, keyed by device address. Dictionary.Add throws
		/// ArgumentException if a second instance calls Init with the same address.
		/// </summary>
		public static Dictionary<IPAddress, Publisher> subLANTALIA2 = new Dictionary<IPAddress, Publisher> ();
		public Publisher LANTALIA2Publisher = new Publisher ();

		/// <summary>
		/// gsReceiveBuffer takes the raw reply before parsing, so text that fails to parse is still
		/// kept. gsSendBuffer takes the last command passed to SendData.
		/// </summary>
		public string gsReceiveBuffer;
		public string gsSendBuffer;

		// Device variables
		public string gsDeviceName = "";
		public string gsDeviceIdentityProduct = "";
		public string gsDeviceLocation = "";
		public string gsDevicePosition = "";
		public string gsAudioEquPreset = "";
		public string gsAudioSourceDetection = "";

		public string ReceiveBuffer;
		public CTimer tMainSetup;
		public CTimer tPollDevice;

		/// <summary>
		/// Counts sends since the last reply from this address. SendData increments it,
		/// ReceiveDataHandler clears it, and SetupData and SendData compare it against 5 and 10.
		/// </summary>
		private ushort gnSendDataCounter;
	
		public short gnCounter;

		/// <summary>
		/// Goes from 1 to 30 across one poll sweep, then returns to 0.
		/// </summary>
		private ushort gnPollDataCycle;
		/// <summary>
		/// Goes from 1 up to 60 across setup ticks that are 30 seconds apart.
		/// </summary>
		private ushort gnSetupDataCycle;
		public string OSCError;
		public ushort nCommunicating;


		public short gnAudioOut1LevelDb;
		public short gnAudioMute;
		public short gnAudioAttenuation;
		/// <summary>
		/// Set only by SetAudioLevelTracking. While false, neither the poll sweep nor a 310 error
		/// on the peak path sends the peak subscription.
		/// </summary>
		private bool gnAudioLeveldBTracking = false;
		/// <summary>
		/// Starts with seven entries, but a custom-EQ reply replaces the whole array, so its length
		/// then matches the reply.
		/// </summary>
		public short[] gnAudioEQCustom = new short[7];
		public short gnBeamElevation;
		public short gnBeamAzimuth;
		public short gnLEDBrightness;

		/// <summary>
		/// A plain query, not a subscription. The reply arrives under the "device" key.
		/// </summary>
		private string cmdGetDeviceIdentityProduct = "{\"device\":{\"identity\":{\"product\":null}}}";
		/// <summary>
		/// Each subscription request nests the property path after a "#" options object. Error
		/// replies echo that same path, and ProcessFeedback uses the echoed path to pick which
		/// request to resend.
		/// </summary>
		private string cmdSubDeviceName = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"name\":null}}]}}}";
		private string cmdSubDeviceLocation = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"location\":null}}]}}}";
		private string cmdSubDevicePosition = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"position\":null}}]}}}";

		private string cmdSubAudioLevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"in1\":{\"peak\":null}}}]}}}";
		/// <summary>
		/// Same path as cmdSubAudioLevelDb, but with "cancel" set in place of a lifetime, and sent
		/// when tracking is turned off.
		/// </summary>
		private string cmdSubAudioLevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"in1\":{\"peak\":null}}}]}}}";
		private string cmdSubAudioEquPreset = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"equalizer\":{\"preset\":null}}}]}}}";
		private string cmdSubAudioAttenuation = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"out1\":{\"attenuation\":null}}}]}}}";
		private string cmdSubAudioSourceDetection = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"source_detection\":{\"threshold\":null}}}]}}}";
		private string cmdSubAudioMute = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"mute\":null}}]}}}";
		private string cmdSubAudioEQLevels = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"equalizer\":{\"custom\":null}}}]}}}";

		/// <summary>
		/// These three are set commands, not subscriptions. Their replies follow the normal
		/// "device" or "audio" routing.
		/// </summary>
		private string cmdSetAudioEQReset = "{\"device\":{\"restore\":\"AUDIO_DEFAULTS\"}}";
		private string cmdSetAudioMuteSwitchTrue = "{\"audio\":{\"mute\":true}}";
		private string cmdSetAudioMuteSwitchFalse = "{\"audio\":{\"mute\":false}}";
		
		private string cmdSubBeamElevation = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"beam\":{\"elevation\":null}}}]}}}";
		private string cmdSubBeamAzimuth = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"beam\":{\"azimuth\":null}}}]}}}";		

		private string cmdSubLEDBrigtness = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"led\":{\"brightness\":null}}}]}}}";

		/// <summary>
		/// Call this once per instance before anything else. It throws FormatException on an
		/// unparsable address.
		/// </summary>
		public void Init (string sIPAddress)
		{
			this.gsIPAddress = IPAddress.Parse(sIPAddress);
			// Makes this instance's publisher reachable by address through the shared static map.
			subLANTALIA2.Add (this.gsIPAddress, LANTALIA2Publisher);
			
			// The type registered here matches the publisher index read in Subscribe.
			FenlanixClass.Register(this.gsIPAddress, (int)FenlanixPublishType.Lantalia2, LANTALIA2Publisher);
			
			// Begins the setup cycle. Its first identity query goes out one second later.
			SetSubscriptions ();
		}

		/// <summary>
		/// Attaches ReceiveDataHandler to the listener. Replies are handled only after this call.
		/// </summary>
		public void Subscribe ()
		{	
			if (gnSubscribingStatus == 0) {
				try	{
					_publisher = FenlanixClass.PublisherList[(int)FenlanixPublishType.Lantalia2];
					_listener.Subscribe(_publisher);   
					_listener.Response += new EventHandler<RaiseArgs>(ReceiveDataHandler);
				}
				catch (Exception e) {
					ErrorLog.Error (string.Format ("[FenlanixLANTALIA2Class]---[Subscribe] Receive exception Error: {0}", e.Message));
				}			
				// Set to 1 even when the attach threw, so a retry needs Unsubscribe first.
				gnSubscribingStatus = 1;	
			}			
		}

		public void Unsubscribe ()
		{	
			if (gnSubscribingStatus == 1) {
				try	{   
					_listener.Unsubscribe(_publisher);
					_listener.Response -= new EventHandler<RaiseArgs>(ReceiveDataHandler);  
				}
				catch (Exception e) {
					ErrorLog.Error (string.Format ("[FenlanixLANTALIA2Class]---[Unsubscribe] Receive exception Error: {0}", e.Message));
				}			
				gnSubscribingStatus = 0;
			}			
		}

		/// <summary>
		/// The listener delivers replies from every address, so messages from other devices are
		/// dropped here.
		/// </summary>
		void ReceiveDataHandler(object sender, RaiseArgs e)
		{    
			//Detects response IP and triggers the corresponding delegate event     
			if (e.IPAddress.Equals(this.gsIPAddress))	{ 
				string sParse = e.Message;

				// A reply after one or more sends marks the link as alive. Clearing the counter
				// afterwards restarts the count of unanswered sends used by SendData and
				// SetupData.
				if (gnSendDataCounter > 0) {
					nCommunicating = 1;
					CustomSocketCommunicating.Invoke(this, new EventArgs());
				}
				gnSendDataCounter = 0;
					
				ProcessFeedback (sParse);
			}
		}

		/// <summary>
		/// Handles one reply message, and may be called directly to inject text. Only the first
		/// matching branch of each else-if chain runs, so a message carrying several properties
		/// updates just one of them. Any exception, including invalid JSON or a missing
		/// intermediate key, is caught and logged, and no event fires for that message.
		/// </summary>
		public void ProcessFeedback (string sData)
		{
			try {
				gsReceiveBuffer = sData;
				JObject inpObject = JObject.Parse (sData);
				if (inpObject ["osc"] != null) {
					// An init notice waits one second on this thread and then restarts the setup
					// timer, so the whole query and subscribe cycle repeats.
					if (inpObject ["osc"] ["init"] != null) {
						CrestronEnvironment.Sleep (1000);
						SetSubscriptions ();
					}
					else if (inpObject ["osc"] ["error"] != null) {
						if (inpObject ["osc"] ["error"] [0] ["device"] != null) {
							if (inpObject ["osc"] ["error"] [0] ["device"] ["name"] != null) {
								// For example, {"osc":{"error":[{"device":{"name":[310]}}]}}
								// resends the name subscription, while [404] clears gsDeviceName
								// and raises its event.
								if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["name"] [0] == 310) {					
									SendData (cmdSubDeviceName);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["name"] [0] == 404) {
									gsDeviceName = "";
									CustomSocketDeviceName.Invoke (this, new EventArgs ());
								}
								else {
									// Any code other than 310 or 404 is stored as text in
									// OSCError, for example "500".
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["device"] ["name"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["device"] ["identity"]?["product"] != null)	{
								if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["identity"] ["product"] [0] == 310) {					
									SendData (cmdGetDeviceIdentityProduct);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["identity"] ["product"] [0] == 404) {
									gsDeviceIdentityProduct = "";
									CustomSocketDeviceIdentityProduct.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["device"] ["identity"] ["product"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["device"] ["location"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["location"] [0] == 310) {					
									SendData (cmdSubDeviceLocation);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["location"] [0] == 404) {
									gsDeviceLocation = "";
									CustomSocketDeviceLocation.Invoke (this, new EventArgs ());
								} else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["device"] ["location"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["device"] ["position"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["position"] [0] == 310) {					
									SendData (cmdSubDevicePosition);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["position"] [0] == 404) {
									gsDevicePosition = "";
									CustomSocketDevicePosition.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["device"] ["position"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["device"] ["led"] ["brightness"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["led"] ["brightness"] [0] == 310) {					
									SendData (cmdSubLEDBrigtness);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["device"] ["led"] ["brightness"] [0] == 404) {
									gnLEDBrightness = 0;
									CustomSocketLEDBrightness.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["device"] ["led"] ["brightness"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
						}
						else if (inpObject ["osc"] ["error"] [0] ["audio"] != null) {
							if (inpObject ["osc"] ["error"] [0] ["audio"] ["mute"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["mute"] [0] == 310) {					
									SendData (cmdSubAudioMute);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["mute"] [0] == 404) {
									gnAudioMute = 0;
									CustomSocketAudioMute.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["mute"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]?["preset"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["preset"] [0] == 310) {					
									SendData (cmdSubAudioEquPreset);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["preset"] [0] == 404) {
									// For the preset, a 404 stores "Off" rather than an empty
									// string.
									gsAudioEquPreset = "Off";
									CustomSocketAudioEquPreset.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["preset"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]?["custom"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["custom"] [0] == 310) {					
									SendData (cmdSubAudioEQLevels);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["custom"] [0] == 404) {
									// A 404 on the custom EQ writes zero into the first seven
									// slots, and the array must have at least seven entries for
									// this to succeed.
									gnAudioEQCustom[0] = 0;
									gnAudioEQCustom[1] = 0;
									gnAudioEQCustom[2] = 0;
									gnAudioEQCustom[3] = 0;
									gnAudioEQCustom[4] = 0;
									gnAudioEQCustom[5] = 0;
									gnAudioEQCustom[6] = 0;
									CustomSocketAudioEQLevels.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["equalizer"]["custom"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["audio"] ["out1"]?["attenuation"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["out1"]["attenuation"] [0] == 310) {					
									SendData (cmdSubAudioAttenuation);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["out1"]["attenuation"] [0] == 404) {
									gnAudioAttenuation = 0;
									CustomSocketAudioAttenutation.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["out1"]["attenuation"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["audio"] ["source_detection"]["threshold"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["source_detection"]["threshold"] [0] == 310) {					
									SendData (cmdSubAudioSourceDetection);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["source_detection"]["threshold"] [0] == 404) {
									gsAudioSourceDetection = "";
									CustomSocketAudioSourceDetection.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["audio"] ["source_detection"]["threshold"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
						}
						else if (inpObject ["osc"] ["error"] [0] ["m"] != null) {																
							if (inpObject ["osc"] ["error"] [0] ["m"] ["beam"]?["elevation"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["elevation"] [0] == 310) {					
									SendData (cmdSubBeamElevation);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["elevation"] [0] == 404) {
									gnBeamElevation = 0;
									CustomSocketBeamElevation.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["elevation"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["m"] ["beam"]?["azimuth"] != null) {
								if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["azimuth"] [0] == 310) {					
									SendData (cmdSubBeamAzimuth);
								} else if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["azimuth"] [0] == 404) {
									gnBeamAzimuth = 0;
									CustomSocketBeamAzimuth.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["m"] ["beam"] ["azimuth"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
							else if (inpObject ["osc"] ["error"] [0] ["m"] ["in1"] ["peak"] != null) {
								// A 310 on the peak path resubscribes only while tracking is on,
								// so disabling tracking is not undone by an error retry.
								if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["in1"] ["peak"] [0] == 310) {
									if (gnAudioLeveldBTracking) {	
										SendData (cmdSubAudioLevelDb);
									}
								} else if ((int)inpObject ["osc"] ["error"] [0] ["m"] ["in1"] ["peak"] [0] == 404) {
									gnAudioOut1LevelDb = 0;
									CustomSocketAudioOutLevelDb.Invoke (this, new EventArgs ());
								}
								else {
									OSCError = Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["m"] ["in1"] ["peak"] [0]);
									CustomSocketOSCError.Invoke (this, new EventArgs ());
								}
							}
						}
						else if (inpObject ["osc"] ["error"] [0] ["osc"]?["state"]?["subscribe"] != null) {		
							// For example, a subscribe list of [400, "x"] gives "Error #400 for
							// command x", while [400] alone takes the next branch and gives "Error
							// #400". Codes of 0 or less raise nothing.
							if ((int)inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [0] > 0 && inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"].Count () > 1 && (string)inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [1] != null) {
								OSCError = 
									"Error #" 
									+ Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [0]) 
									+ " for command " 
									+ Convert.ToString (inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [1]);
								CustomSocketOSCError.Invoke (this, new EventArgs ());
							}
							else if ((int)inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [0] > 0) {
								OSCError = "Error #" + Convert.ToString ((int)inpObject ["osc"] ["error"] [0] ["osc"] ["state"]["subscribe"] [0]);
								CustomSocketOSCError.Invoke (this, new EventArgs ());
							}
						}
						else {
							// An error whose path starts with none of the keys above is passed on
							// through the generic receive event.
							CustomSocketReceive.Invoke (this, new EventArgs ());
						}
					}
				} else if (inpObject ["device"] != null) {
					if (inpObject ["device"] ["name"] != null) {
						this.gsDeviceName = (string)inpObject ["device"] ["name"];
						CustomSocketDeviceName.Invoke (this, new EventArgs ());
					}
					else if (inpObject ["device"] ["location"] != null) {
						this.gsDeviceLocation = (string)inpObject ["device"] ["location"];
						CustomSocketDeviceLocation.Invoke (this, new EventArgs ());
					}
					else if (inpObject ["device"] ["position"] != null) {
						this.gsDevicePosition = (string)inpObject ["device"] ["position"];
						CustomSocketDevicePosition.Invoke (this, new EventArgs ());
					}
					else if (inpObject ["device"] ["led"]!= null) {
						if (inpObject ["device"] ["led"] ["brightness"] != null) {
							this.gnLEDBrightness = Convert.ToInt16 ((int)inpObject ["device"] ["led"] ["brightness"]);
							CustomSocketLEDBrightness.Invoke (this, new EventArgs ());
						}
					}
					else if (inpObject ["device"] ["identity"]?["product"] != null) {
						this.gsDeviceIdentityProduct = (string)inpObject ["device"] ["identity"] ["product"];						
						CustomSocketDeviceIdentityProduct.Invoke (this, new EventArgs ());
					}
				}
				else if (inpObject ["audio"] != null) {
					if (inpObject ["audio"] ["mute"] != null) {
						// The boolean reply becomes 1 for true and 0 for false.
						this.gnAudioMute = Convert.ToInt16 ((bool)inpObject ["audio"] ["mute"]);
						CustomSocketAudioMute.Invoke (this, new EventArgs ());
					}
					else if (inpObject ["audio"] ["out1"] != null) {
						if (inpObject ["audio"] ["out1"]["attenuation"]!= null) {						
							this.gnAudioAttenuation = Convert.ToInt16 ((int)inpObject ["audio"] ["out1"] ["attenuation"]);
							CustomSocketAudioAttenutation.Invoke (this, new EventArgs ());
						}
					}
					else if (inpObject ["audio"] ["equalizer"]!= null) {
						if (inpObject ["audio"] ["equalizer"]["preset"] != null) {
							this.gsAudioEquPreset = (string)inpObject ["audio"] ["equalizer"]["preset"];
							CustomSocketAudioEquPreset.Invoke (this, new EventArgs ());
						}
						else if (inpObject ["audio"] ["equalizer"]["custom"] != null) {
							JToken IncomingEQArray = inpObject ["audio"] ["equalizer"]["custom"];
							// The field is replaced by a new array built from the reply's values
							// in order.
							gnAudioEQCustom = IncomingEQArray.Values<Int16> ().ToArray();

							CustomSocketAudioEQLevels.Invoke (this, new EventArgs ());
						}
					}
					else if (inpObject ["audio"] ["source_detection"] != null) {
						if (inpObject ["audio"] ["source_detection"]["threshold"] != null) {
							this.gsAudioSourceDetection = (string)inpObject ["audio"] ["source_detection"]["threshold"];
							CustomSocketAudioSourceDetection.Invoke (this, new EventArgs ());
						}					
					}
				}
				else if (inpObject ["m"] != null) {
					if (inpObject ["m"] ["beam"] != null) {
						// If both beam fields arrive together, only azimuth is taken.
						if (inpObject ["m"] ["beam"] ["azimuth"] != null) {
							this.gnBeamAzimuth = (Int16)inpObject ["m"] ["beam"] ["azimuth"];
							CustomSocketBeamAzimuth.Invoke (this, new EventArgs ());
						}
						else if (inpObject ["m"] ["beam"] ["elevation"] != null) {
							this.gnBeamElevation = (Int16)inpObject ["m"] ["beam"] ["elevation"];
							CustomSocketBeamElevation.Invoke (this, new EventArgs ());
						}
					}
					else if (inpObject ["m"] ["in1"] != null) {
						if (inpObject ["m"] ["in1"] ["peak"] != null) {
							this.gnAudioOut1LevelDb = Convert.ToInt16 ((int)inpObject ["m"] ["in1"] ["peak"]);
							CustomSocketAudioOutLevelDb.Invoke (this, new EventArgs ());
						}
					}
				}			
				else {
					// A reply whose top-level key is none of "osc", "device", "audio" or "m"
					// raises the generic event. An "osc" reply with neither init nor error raises
					// nothing.
					CustomSocketReceive.Invoke (this, new EventArgs ());
				}
			} catch (Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[ProcessFeedback]Exception Error: {0}]", e.Message));
			}
		}

		/// <summary>
		/// Every outgoing message goes through here. A null command is ignored and not counted.
		/// </summary>
		public void SendData(string cmd)
		{	
			try {
				if (cmd != null) {
					gnSendDataCounter++;
					gsSendBuffer = cmd;
					LANTALIA2Publisher.RaiseEvent (cmd, gsIPAddress);
					// The check follows the send, so the eleventh unanswered send in a row is the
					// first to report lost communication, and every send after it repeats the
					// report.
					if (gnSendDataCounter > 10) {
						nCommunicating = 0;
						CustomSocketCommunicating.Invoke (this, new EventArgs ());
					}
				}		
			} catch(Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[SendData]Exception Error: {0} sending command [{1}]",e.Message, cmd));
			}
		}

		/// <summary>
		/// Runs every second after ReSyncVaules. Ticks 1 to 13 each send one request, ticks 14 to
		/// 29 send nothing, and tick 30 resets the cycle and disposes the timer, ending the sweep.
		/// </summary>
		private void PollData (object obj) {
			gnPollDataCycle += 1;
			switch (gnPollDataCycle) {
			case 1: 
				SendData (cmdGetDeviceIdentityProduct);
				break;
			case 2: 
				// With tracking off, tick 2 sends nothing, and the sweep still takes the same 30
				// ticks.
				if (gnAudioLeveldBTracking) {
					SendData (cmdSubAudioLevelDb);
				}
				break;
			case 3: 
				SendData (cmdSubAudioEquPreset);
				break;
			case 4: 
				SendData (cmdSubDeviceLocation);
				break;
			case 5: 
				SendData (cmdSubDeviceName);
				break;
			case 6: 
				SendData (cmdSubDevicePosition);
				break;
			case 7: 
				SendData (cmdSubAudioAttenuation);
				break;
			case 8: 
				SendData (cmdSubAudioSourceDetection);
				break;
			case 9: 
				SendData (cmdSubAudioMute); 
				break;
			case 10: 
				SendData (cmdSubAudioEQLevels);
				break;
			case 11: 
				SendData (cmdSubBeamElevation);
				break;
			case 12: 
				SendData (cmdSubBeamAzimuth);
				break;
			case 13: 
				SendData (cmdSubLEDBrigtness);
				break;
			}
			if (gnPollDataCycle == 30) {
				gnPollDataCycle = 0;
				tPollDevice.Dispose ();
			}
		}
		/// <summary>
		/// Restarts the poll sweep from its current cycle value, with the first tick after one
		/// second. Any running poll timer is disposed first.
		/// </summary>
		public void ReSyncVaules() {
			if (tPollDevice == null) {
				tPollDevice = new CTimer (PollData, null, 1000, 1000);	
			}
			else {
				tPollDevice.Dispose ();
				tPollDevice = new CTimer (PollData, null, 1000, 1000);	
			}
		}
		/// <summary>
		/// Runs every 30 seconds. Tick 1 sends the identity query, tick 2 starts a poll sweep,
		/// ticks 3 to 59 send the identity query again, and tick 60 sends nothing and wraps the
		/// cycle to 0.
		/// </summary>
		private void SetupData (object obj)
		{
			// With more than 5 sends unanswered, the cycle falls back to tick 1, so it keeps
			// sending identity queries and does not reach the poll sweep until a reply clears the
			// counter.
			if (gnSendDataCounter > 5) {
				gnSetupDataCycle = 0;
			}
			gnSetupDataCycle += 1;
			switch (gnSetupDataCycle) {
			case 1: 
				SendData (cmdGetDeviceIdentityProduct);
				break;
			case 2:
				ReSyncVaules ();
				break;
			// Returning to 0 makes the next tick case 1, so the cycle repeats, including a fresh
			// poll sweep on the tick after that.
			case 60:
				gnSetupDataCycle = 0;
				break;
			default:
					SendData (cmdGetDeviceIdentityProduct);
				break;
			}
		}	

		/// <summary>
		/// The first tick comes after one second. Calling this again replaces the timer, and the
		/// cycle starts again at tick 1.
		/// </summary>
		public void SetSubscriptions ()
		{			
			// The period is 30000 ms. On first creation the cycle counter is not reset here and
			// keeps its current value, which starts at 0.
			if (tMainSetup == null) {
				tMainSetup = new CTimer (SetupData, null, 1000, 30000);	
			}
			else {
				gnSetupDataCycle = 0;
				tMainSetup.Dispose ();
				tMainSetup = new CTimer (SetupData, null, 1000, 30000);	
			}
		}

		/// <summary>
		/// Sends any caller text unchanged, counted like every other send. Any exception from the
		/// send is also logged here.
		/// </summary>
		public void PassThru (string sData)
		{
			try {
				SendData (sData);
			} catch(Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[PassThru]Exception Error: {0}",e.Message));
			}
		}
		/// <summary>
		/// Only 1 mutes. Every other value, including 0 and negatives, sends unmute.
		/// </summary>
		public void SetAudioMuteSwitch (short nData)
		{				
			try {
				if (nData == 1) {
					SendData (cmdSetAudioMuteSwitchTrue);
					
				} else {
					SendData (cmdSetAudioMuteSwitchFalse);
				}
			} catch(Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[SetAudioMuteSwitch]Exception Error: {0}",e.Message));
			}
		}
		
		/// <summary>
		/// Sends the restore command. The resulting state reaches this class only through replies
		/// and subscriptions.
		/// </summary>
		public void SetAudioReset ()
		{				
			try {			
				SendData (cmdSetAudioEQReset);
				
			} catch(Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[SetAudioReset]Exception Error: {0}",e.Message));
			}
		}
		/// <summary>
		/// The flag is set before sending, so later poll sweeps and peak error retries follow the
		/// new setting even if this send fails.
		/// </summary>
		public void SetAudioLevelTracking (short nData)
		{				
			try {
				if (nData == 1) {
					gnAudioLeveldBTracking = true;
					SendData (cmdSubAudioLevelDb);
				} else {
					gnAudioLeveldBTracking = false;
					SendData (cmdSubAudioLevelDbDisable);
				}
			} catch(Exception e) {
				ErrorLog.Error (string.Format ("FenlanixLANTALIA2Class]---[SetAudioLevelTracking]Exception Error: {0}",e.Message));
			}
		}
	}
}
