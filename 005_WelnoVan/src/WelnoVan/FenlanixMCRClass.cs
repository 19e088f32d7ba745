/*
 * Keeps a cached picture of one networked audio device with four receiver channels and their
 * paired transmitters, found by its IP address. It sends JSON command texts through a publisher
 * and parses the JSON replies into public fields, raising one event per field it writes. Init
 * registers the address and starts a 30 s setup timer; SetupData sends an identity query on most
 * ticks and calls ReSyncVaules, whose poll timer sends one subscription per tick through PollData.
 * Subscribe attaches ReceiveDataHandler, which drops other addresses, clears the unanswered-send
 * counter that SendData raises, and passes the text to ProcessFeedback, where error replies lead
 * to a resend, a reset or an error event.
 */
using System;
using Crestron.SimplSharp;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelnoVan
{
	/// <summary>
	/// Each instance serves one device address, and every four-entry array below is indexed 0 to 3
	/// for channels 1 to 4. Device values cached in public fields are written only in
	/// ProcessFeedback, which runs from the listener's response handler; the two CTimer callbacks
	/// only send. The communication flag and its event also change in ReceiveDataHandler and
	/// SendData. Callers should read a field from the matching event's handler rather than assume
	/// it changed right after a set command.
	/// </summary>
	public class FenlanixMCRClass
	{

		#region delegate

		/// <summary>
		/// Each event is raised with an empty EventArgs, so subscribers read the new value from the
		/// matching public field; every event except CustomSocketReceive follows a write of its
		/// field. The events are invoked directly with no null check, so a handler must be attached
		/// to every event a reply can trigger. Otherwise the invocation throws: inside
		/// ProcessFeedback that exception is caught and logged and ends handling of that reply,
		/// while in ReceiveDataHandler it propagates to the listener.
		/// </summary>
		public event EventHandler CustomSocketReceive;
		/// <summary>
		/// Raised with nCommunicating set to 1 on each reply that follows at least one unanswered
		/// send, and with it set to 0 on each send made once more than ten are unanswered, so
		/// subscribers can see it repeatedly with the same value.
		/// </summary>
		public event EventHandler CustomSocketCommunicating;
		/// <summary>
		/// Raised after OSCError is set, either to the bare numeric code from an error reply whose
		/// code is neither 310 nor 404, or to an Error # text built from a subscribe error.
		/// </summary>
		public event EventHandler CustomSocketOSCError;
		public event EventHandler CustomSocketDeviceName;
		/// <summary>
		/// Raised after gnDevice has already been derived from the product text, so handlers can
		/// read both. A 404 error empties the product text but leaves gnDevice as it was.
		/// </summary>
		public event EventHandler CustomSocketDeviceIdentityProduct;
		public event EventHandler CustomSocketDeviceLocation;
		public event EventHandler CustomSocketDevicePosition;
		/// <summary>
		/// Reports gnDeviceVisual, 0 or 1 from the identification visual flag; a 404 error on that
		/// path sets it to 0 and raises it too.
		/// </summary>
		public event EventHandler CustomSocketDeviceVisual;
		/// <summary>
		/// Raised for every m.mixer.level reply and on a 404 reset of that path, whether or not
		/// mixer level tracking is currently enabled.
		/// </summary>
		public event EventHandler CustomSocketMixerOutLevelDb;
		/// <summary>
		/// The RX1 to RX4 groups share one pattern: each event pairs with the same-named array at
		/// index channel minus one, for example CustomSocketRX3MuteState with gnRXMuteState[2],
		/// while the EQLevels events pair with gnRX1EQCustom to gnRX4EQCustom.
		/// </summary>
		public event EventHandler CustomSocketRX1Name;
		/// <summary>
		/// Raised for an rx1.state reply and followed at once by CustomSocketTX1Active, because the
		/// same reply also rewrites gnTXActive[0]; after a 404 state error only this event fires.
		/// </summary>
		public event EventHandler CustomSocketRX1State;
		public event EventHandler CustomSocketRX1RFSignal;
		public event EventHandler CustomSocketRX1Pairing;
		public event EventHandler CustomSocketRX1MuteMode;
		public event EventHandler CustomSocketRX1MuteState;
		public event EventHandler CustomSocketRX1LowCut;
		public event EventHandler CustomSocketRX1EquPreset;
		public event EventHandler CustomSocketRX1EQLevels;
		public event EventHandler CustomSocketRX1Visual;
		public event EventHandler CustomSocketRX1Warnings;
		public event EventHandler CustomSocketRX1OutLevelDb;
		/// <summary>
		/// Reports gnTXActive[0], which two replies write: mates.tx1.active with its boolean, and
		/// rx1.state with 1 only for CONNECTED. Whichever reply arrived last decides the value
		/// handlers see.
		/// </summary>
		public event EventHandler CustomSocketTX1Active;
		/// <summary>
		/// Reports gnTXDeviceType[0], a code from DeviceTypeConverter in which 4 stands for
		/// unrecognised text and for a 404 reset.
		/// </summary>
		public event EventHandler CustomSocketTX1DeviceType;
		public event EventHandler CustomSocketTX1BatGauge;
		/// <summary>
		/// Raised on a mates.tx1.bat_lifetime reply or its 404 reset; polling asks for that value
		/// only while battery lifetime tracking is on for channel 1.
		/// </summary>
		public event EventHandler CustomSocketTX1BatLifetime;
		public event EventHandler CustomSocketTX1BatBars;
		public event EventHandler CustomSocketTX1AGC;
		/// <summary>
		/// The RX2, RX3 and RX4 groups repeat the RX1 and TX1 events with array indexes 1, 2 and 3.
		/// </summary>
		public event EventHandler CustomSocketRX2Name;
		public event EventHandler CustomSocketRX2State;
		public event EventHandler CustomSocketRX2RFSignal;
		public event EventHandler CustomSocketRX2Pairing;
		public event EventHandler CustomSocketRX2MuteMode;
		public event EventHandler CustomSocketRX2MuteState;
		public event EventHandler CustomSocketRX2LowCut;
		public event EventHandler CustomSocketRX2EquPreset;
		public event EventHandler CustomSocketRX2EQLevels;
		public event EventHandler CustomSocketRX2Visual;
		public event EventHandler CustomSocketRX2Warnings;
		public event EventHandler CustomSocketRX2OutLevelDb;
		public event EventHandler CustomSocketTX2Active;
		public event EventHandler CustomSocketTX2DeviceType;
		public event EventHandler CustomSocketTX2BatGauge;
		public event EventHandler CustomSocketTX2BatLifetime;
		public event EventHandler CustomSocketTX2BatBars;
		public event EventHandler CustomSocketTX2AGC;
		public event EventHandler CustomSocketRX3Name;
		public event EventHandler CustomSocketRX3State;
		public event EventHandler CustomSocketRX3RFSignal;
		public event EventHandler CustomSocketRX3Pairing;
		public event EventHandler CustomSocketRX3MuteMode;
		public event EventHandler CustomSocketRX3MuteState;
		public event EventHandler CustomSocketRX3LowCut;
		public event EventHandler CustomSocketRX3EquPreset;
		public event EventHandler CustomSocketRX3EQLevels;
		public event EventHandler CustomSocketRX3Visual;
		public event EventHandler CustomSocketRX3Warnings;
		public event EventHandler CustomSocketRX3OutLevelDb;
		public event EventHandler CustomSocketTX3Active;
		public event EventHandler CustomSocketTX3DeviceType;
		public event EventHandler CustomSocketTX3BatGauge;
		public event EventHandler CustomSocketTX3BatLifetime;
		public event EventHandler CustomSocketTX3BatBars;
		public event EventHandler CustomSocketTX3AGC;
		public event EventHandler CustomSocketRX4Name;
		public event EventHandler CustomSocketRX4State;
		public event EventHandler CustomSocketRX4RFSignal;
		public event EventHandler CustomSocketRX4Pairing;
		public event EventHandler CustomSocketRX4MuteMode;
		public event EventHandler CustomSocketRX4MuteState;
		public event EventHandler CustomSocketRX4LowCut;
		public event EventHandler CustomSocketRX4EquPreset;
		public event EventHandler CustomSocketRX4EQLevels;
		public event EventHandler CustomSocketRX4Visual;
		public event EventHandler CustomSocketRX4Warnings;
		public event EventHandler CustomSocketRX4OutLevelDb;
		public event EventHandler CustomSocketTX4Active;
		public event EventHandler CustomSocketTX4DeviceType;
		public event EventHandler CustomSocketTX4BatGauge;
		public event EventHandler CustomSocketTX4BatLifetime;
		public event EventHandler CustomSocketTX4BatBars;
		public event EventHandler CustomSocketTX4AGC;
		#endregion

		#region send/receive variables

		/// <summary>
		/// Listener whose Response event delivers replies from the publisher that Subscribe looks
		/// up; ReceiveDataHandler stays attached to it while gnSubscribingStatus is 1.
		/// </summary>
		private Listener _listener = new Listener();
		/// <summary>
		/// Assigned only in Init. It is the destination passed with every send and the value
		/// ReceiveDataHandler compares each reply's address with, so a reply from any other address
		/// is dropped.
		/// </summary>
		private IPAddress gsIPAddress;
		/// <summary>
		/// 0 while detached, 1 while attached. Subscribe and Unsubscribe each act only from the
		/// opposite state, so calling either twice in a row has no further effect and the handler
		/// is not attached twice.
		/// </summary>
		private short gnSubscribingStatus;
		/// <summary>
		/// Sends since the last reply from this address: SendData adds one per non-null command and
		/// ReceiveDataHandler clears it. Above 5 it holds SetupData at the keep-alive step; above
		/// 10 each send reports the device as not communicating. Being a ushort, it wraps from
		/// 65535 to 0, after which ten more unanswered sends pass before the next report.
		/// </summary>
		private ushort gnSendDataCounter;
		/// <summary>
		/// Current poll step, 1 to 90 while a pass runs. Only step 90 sets it back to 0, and
		/// ReSyncVaules does not reset it, so a restarted timer resumes an interrupted pass at its
		/// next step.
		/// </summary>
		private ushort gnPollDataCycle;
		/// <summary>
		/// Current setup step, 1 to 30. Step 2 starts a poll pass and step 30 wraps to 0; SetupData
		/// also forces it back to 0 while more than five sends are unanswered, and SetSubscriptions
		/// resets it when it recreates the timer.
		/// </summary>
		private ushort gnSetupDataCycle;

		/// <summary>
		/// Holds the last text given to ProcessFeedback, stored before parsing, so after a parse
		/// failure it still holds the text that failed.
		/// </summary>
		public string gsReceiveBuffer;
		/// <summary>
		/// Holds the last non-null command given to SendData, stored before publishing.
		/// </summary>
		public string gsSendBuffer;
		public string ReceiveBuffer;
		/// <summary>
		/// Setup timer, created by SetSubscriptions with a first tick after 1000 ms and then one
		/// every 30000 ms; recreating it restarts that schedule from the beginning.
		/// </summary>
		public CTimer tMainSetup;
		/// <summary>
		/// Poll timer, null until the first ReSyncVaules. PollData disposes it at step 90 but the
		/// field keeps the disposed object, so every later ReSyncVaules takes the recreate branch
		/// with its 1000 ms interval.
		/// </summary>
		public CTimer tPollDevice;
		public short gnCounter;

		#endregion


		#region vars

        /// <summary>
        /// This instance's outgoing channel. SendData raises every command on it together with the
        /// device address, and Init registers it both in subMCR and with FenlanixClass under the
        /// Mcr type.
        /// </summary>
        public Publisher MCRPublisher = new Publisher();
        /// <summary>
        /// Static, so one dictionary is shared by all instances. Dictionary.Add throws
        /// ArgumentException for an address already present, so each address can pass through Init
        /// only once per program run, and a second instance for the same address fails inside Init.
        /// </summary>
        public static Dictionary<IPAddress, Publisher> subMCR = new Dictionary<IPAddress, Publisher>();

		/// <summary>
		/// 1 after a reply follows unanswered sends, 0 once more than ten sends are unanswered. It
		/// starts at 0 and stays there until the first reply that follows a send.
		/// </summary>
		public ushort nCommunicating;
		/// <summary>
		/// Last error text: either a bare numeric code, or Error # with the code and, when the
		/// reply gives one, the rejected command.
		/// </summary>
		public string OSCError;
		/// <summary>
		/// Channel count taken from the identity product text: 2 or 4 for the two recognised texts
		/// and 0 for any other. PollData sends the requests for all four channels whatever its
		/// value.
		/// </summary>
		public short gnDevice;
		/// <summary>
		/// 0 or 1 from the device identification visual flag; 0 after a 404 error on that path.
		/// </summary>
		public short gnDeviceVisual;

		/// <summary>
		/// Publisher looked up by Subscribe and kept so that Unsubscribe detaches the listener from
		/// that same object.
		/// </summary>
		public Publisher _publisher;

		#endregion

		#region commands

		/// <summary>
		/// A plain get with a null leaf and no subscribe wrapper. SetupData sends it on every setup
		/// tick except steps 2 and 30, poll step 1 sends it too, and its answer updates
		/// gsDeviceIdentityProduct and gnDevice.
		/// </summary>
		private string cmdGetDeviceIdentityProduct = "{\"device\":{\"identity\":{\"product\":null}}}";
		/// <summary>
		/// Subscription requests put the target path under osc.state.subscribe as a one-element
		/// array: the # object carries the options, here a lifetime of 3600, and the null leaf
		/// names the value to watch. Error replies echo the same path, which is how ProcessFeedback
		/// finds the command to resend on code 310.
		/// </summary>
		private string cmdSubDeviceName = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"name\":null}}]}}}";
		private string cmdSubDeviceLocation = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"location\":null}}]}}}";
		private string cmdSubDevicePosition = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"position\":null}}]}}}";
		private string cmdSubDeviceVisual = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"device\":{\"identification\":{\"visual\":null}}}]}}}";

		/// <summary>
		/// The mixer and per-receiver level subscriptions go out from SetAudioLevelTracking, from
		/// the 310 retries, and from poll steps 6, 7, 25, 43 and 61 while the matching tracking
		/// flag is set.
		/// </summary>
		private string cmdSubMixerLevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"mixer\":{\"level\":null}}}]}}}";
		/// <summary>
		/// The Disable variants send the same path with a cancel option in the # object in place of
		/// a lifetime.
		/// </summary>
		private string cmdSubMixerLevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":3600},\"m\":{\"mixer\":{\"level\":null}}}]}}}";

		/// <summary>
		/// Level paths sit under the m key, so their replies and errors reach the level branches of
		/// ProcessFeedback.
		/// </summary>
		private string cmdSubRX1LevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"rx1\":{\"level\":null}}}]}}}";
		private string cmdSubRX1LevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"rx1\":{\"level\":null}}}]}}}";
		/// <summary>
		/// Receiver values sit under a top-level rxN key, low cut and the equalizer under
		/// audio.rxN, and transmitter values under mates.txN. ProcessFeedback branches on these
		/// same top-level keys, so a changed path here needs the matching change there.
		/// </summary>
		private string cmdSubRX1Name = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"name\":null}}]}}}";
		private string cmdSubRX1State = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"state\":null}}]}}}";
		private string cmdSubRX1RFSignal = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"rf_quality\":null}}]}}}";
		private string cmdSubRX1Pairing = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"pair\":{\"enable\":null}}}]}}}";
		private string cmdSubRX1Warnings = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"warnings\":null}}]}}}";
		private string cmdSubRX1MuteState = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"mute_state\":null}}]}}}";
		private string cmdSubRX1MuteMode = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"mute_mode\":null}}]}}}";
		private string cmdSubRX1LowCut = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx1\":{\"low_cut\":null}}}]}}}";
		private string cmdSubRX1EquPreset = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx1\":{\"equalizer\":{\"preset\":null}}}}]}}}";
		/// <summary>
		/// The custom equalizer reply holds an array of values, which ProcessFeedback copies whole
		/// into gnRX1EQCustom.
		/// </summary>
		private string cmdSubRX1EQLevels = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx1\":{\"equalizer\":{\"custom\":null}}}}]}}}";
		private string cmdSubRX1Visual = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx1\":{\"identification\":{\"visual\":null}}}]}}}";

		/// <summary>
		/// Set commands are bare paths with a literal value and no osc wrapper. Sending one changes
		/// no field here; the cache follows only when the device reports the new value through the
		/// matching subscription.
		/// </summary>
		private string cmdSetRX1MuteStateTrue = "{\"rx1\":{\"mute_state\":true}}";
		private string cmdSetRX1MuteStateFalse = "{\"rx1\":{\"mute_state\":false}}";
		private string cmdSetRX1LowCutTrue = "{\"audio\":{\"rx1\":{\"low_cut\":true}}}";
		private string cmdSetRX1LowCutFalse = "{\"audio\":{\"rx1\":{\"low_cut\":false}}}";

		/// <summary>
		/// Transmitter subscriptions for channel 1. Poll steps 19 to 24 send them, the battery
		/// lifetime one only while gnRXBatLifetimeTracking[0] is true.
		/// </summary>
		private string cmdSubTX1Active = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"active\":null}}}]}}}";
		private string cmdSubTX1DeviceType = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"device_type\":null}}}]}}}";
		private string cmdSubTX1BatGauge = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"bat_gauge\":null}}}]}}}";
		private string cmdSubTX1BatLifetime = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"bat_lifetime\":null}}}]}}}";
		/// <summary>
		/// Cancels the channel 1 battery lifetime subscription; SetBatLifetimeTracking sends it
		/// when tracking is turned off.
		/// </summary>
		private string cmdSubTX1BatLifetimeDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"mates\":{\"tx1\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX1BatBars = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"bat_bars\":null}}}]}}}";
		private string cmdSubTX1AGC = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx1\":{\"agc\":null}}}]}}}";

		/// <summary>
		/// Channel 2 uses the channel 1 layout with rx2 and tx2 in place of rx1 and tx1, and
		/// channels 3 and 4 below repeat it, so a change to one path has to be made in all four
		/// sets.
		/// </summary>
		private string cmdSubRX2LevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"rx2\":{\"level\":null}}}]}}}";
		private string cmdSubRX2LevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"rx2\":{\"level\":null}}}]}}}";
		private string cmdSubRX2Name = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"name\":null}}]}}}";
		private string cmdSubRX2State = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"state\":null}}]}}}";
		private string cmdSubRX2RFSignal = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"rf_quality\":null}}]}}}";
		private string cmdSubRX2Pairing = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"pair\":{\"enable\":null}}}]}}}";
		private string cmdSubRX2Warnings = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"warnings\":null}}]}}}";
		private string cmdSubRX2MuteState = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"mute_state\":null}}]}}}";
		private string cmdSubRX2MuteMode = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"mute_mode\":null}}]}}}";
		private string cmdSubRX2LowCut = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx2\":{\"low_cut\":null}}}]}}}";
		private string cmdSubRX2EquPreset = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx2\":{\"equalizer\":{\"preset\":null}}}}]}}}";
		private string cmdSubRX2EQLevels = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx2\":{\"equalizer\":{\"custom\":null}}}}]}}}";
		private string cmdSubRX2Visual = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx2\":{\"identification\":{\"visual\":null}}}]}}}";

		private string cmdSetRX2MuteStateTrue = "{\"rx2\":{\"mute_state\":true}}";
		private string cmdSetRX2MuteStateFalse = "{\"rx2\":{\"mute_state\":false}}";
		private string cmdSetRX2LowCutTrue = "{\"audio\":{\"rx2\":{\"low_cut\":true}}}";
		private string cmdSetRX2LowCutFalse = "{\"audio\":{\"rx2\":{\"low_cut\":false}}}";

		private string cmdSubTX2Active = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"active\":null}}}]}}}";
		private string cmdSubTX2DeviceType = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"device_type\":null}}}]}}}";
		private string cmdSubTX2BatGauge = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"bat_gauge\":null}}}]}}}";
		private string cmdSubTX2BatLifetime = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX2BatLifetimeDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"mates\":{\"tx2\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX2BatBars = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"bat_bars\":null}}}]}}}";
		private string cmdSubTX2AGC = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx2\":{\"agc\":null}}}]}}}";

		private string cmdSubRX3LevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"rx3\":{\"level\":null}}}]}}}";
		private string cmdSubRX3LevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"rx3\":{\"level\":null}}}]}}}";
		private string cmdSubRX3Name = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"name\":null}}]}}}";
		private string cmdSubRX3State = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"state\":null}}]}}}";
		private string cmdSubRX3RFSignal = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"rf_quality\":null}}]}}}";
		private string cmdSubRX3Pairing = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"pair\":{\"enable\":null}}}]}}}";
		private string cmdSubRX3Warnings = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"warnings\":null}}]}}}";
		private string cmdSubRX3MuteState = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"mute_state\":null}}]}}}";
		private string cmdSubRX3MuteMode = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"mute_mode\":null}}]}}}";
		private string cmdSubRX3LowCut = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx3\":{\"low_cut\":null}}}]}}}";
		private string cmdSubRX3EquPreset = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx3\":{\"equalizer\":{\"preset\":null}}}}]}}}";
		private string cmdSubRX3EQLevels = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx3\":{\"equalizer\":{\"custom\":null}}}}]}}}";
		private string cmdSubRX3Visual = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx3\":{\"identification\":{\"visual\":null}}}]}}}";

		private string cmdSetRX3MuteStateTrue = "{\"rx3\":{\"mute_state\":true}}";
		private string cmdSetRX3MuteStateFalse = "{\"rx3\":{\"mute_state\":false}}";
		private string cmdSetRX3LowCutTrue = "{\"audio\":{\"rx3\":{\"low_cut\":true}}}";
		private string cmdSetRX3LowCutFalse = "{\"audio\":{\"rx3\":{\"low_cut\":false}}}";

		private string cmdSubTX3Active = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"active\":null}}}]}}}";
		private string cmdSubTX3DeviceType = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"device_type\":null}}}]}}}";
		private string cmdSubTX3BatGauge = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"bat_gauge\":null}}}]}}}";
		private string cmdSubTX3BatLifetime = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX3BatLifetimeDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"mates\":{\"tx3\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX3BatBars = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"bat_bars\":null}}}]}}}";
		private string cmdSubTX3AGC = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx3\":{\"agc\":null}}}]}}}";

		private string cmdSubRX4LevelDb = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"m\":{\"rx4\":{\"level\":null}}}]}}}";
		private string cmdSubRX4LevelDbDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"rx4\":{\"level\":null}}}]}}}";
		private string cmdSubRX4Name = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"name\":null}}]}}}";
		private string cmdSubRX4State = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"state\":null}}]}}}";
		private string cmdSubRX4RFSignal = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"rf_quality\":null}}]}}}";
		private string cmdSubRX4Pairing = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"pair\":{\"enable\":null}}}]}}}";
		private string cmdSubRX4Warnings = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"warnings\":null}}]}}}";
		private string cmdSubRX4MuteState = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"mute_state\":null}}]}}}";
		private string cmdSubRX4MuteMode = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"mute_mode\":null}}]}}}";
		private string cmdSubRX4LowCut = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx4\":{\"low_cut\":null}}}]}}}";
		private string cmdSubRX4EquPreset = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx4\":{\"equalizer\":{\"preset\":null}}}}]}}}";
		private string cmdSubRX4EQLevels = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"audio\":{\"rx4\":{\"equalizer\":{\"custom\":null}}}}]}}}";
		private string cmdSubRX4Visual = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"rx4\":{\"identification\":{\"visual\":null}}}]}}}";

		private string cmdSetRX4MuteStateTrue = "{\"rx4\":{\"mute_state\":true}}";
		private string cmdSetRX4MuteStateFalse = "{\"rx4\":{\"mute_state\":false}}";
		private string cmdSetRX4LowCutTrue = "{\"audio\":{\"rx4\":{\"low_cut\":true}}}";
		private string cmdSetRX4LowCutFalse = "{\"audio\":{\"rx4\":{\"low_cut\":false}}}";

		private string cmdSubTX4Active = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"active\":null}}}]}}}";
		private string cmdSubTX4DeviceType = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"device_type\":null}}}]}}}";
		private string cmdSubTX4BatGauge = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"bat_gauge\":null}}}]}}}";
		private string cmdSubTX4BatLifetime = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX4BatLifetimeDisable = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"mates\":{\"tx4\":{\"bat_lifetime\":null}}}]}}}";
		private string cmdSubTX4BatBars = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"bat_bars\":null}}}]}}}";
		private string cmdSubTX4AGC = "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600},\"mates\":{\"tx4\":{\"agc\":null}}}]}}}";
		#endregion

		#region component vars

		/// <summary>
		/// Device-wide cache, each starting empty. A reply writes the text as given, and a 404
		/// error on the same path empties it again.
		/// </summary>
		public string gsDeviceName = "";
		public string gsDeviceIdentityProduct = "";
		public string gsDeviceLocation = "";
		public string gsDevicePosition = "";
		/// <summary>
		/// Written from m.mixer.level with an explicit short conversion of the token, and reset to
		/// 0 by a 404 error.
		/// </summary>
		public short gnMixerLevelDb;

		/// <summary>
		/// Receiver levels go through an int cast and then Convert.ToInt16, which throws
		/// OverflowException outside -32768 to 32767; ProcessFeedback catches and logs that, and
		/// the previous value stays with no event raised.
		/// </summary>
		public short[] gnRXLevelDb = { 0, 0, 0, 0 };
		/// <summary>
		/// Receiver names as the device reports them, emptied by a 404 error on the name path.
		/// </summary>
		public string[] gsRXName = { "", "", "", "" };
		/// <summary>
		/// Raw state text per receiver. Each write also recomputes gnTXActive through
		/// StateConverter, so state replies keep the two in step.
		/// </summary>
		public string[] gsRXState = { "", "", "", "" };
		/// <summary>
		/// RF quality per receiver, an int from the reply narrowed with Convert.ToInt16; 0 after a
		/// 404 error.
		/// </summary>
		public short[] gnRXRFSignal = { 0, 0, 0, 0 };
		/// <summary>
		/// Pairing enable per receiver, 1 for true and 0 for false, and 0 after a 404 error.
		/// </summary>
		public short[] gnRXPairing = { 0, 0, 0, 0 };
		public string[] gsRXWarnings = { "", "", "", "" };
		/// <summary>
		/// 1 when the device reports ON, 0 for OFF and for any other text, via MuteModeConverter.
		/// </summary>
		public short[] gnRXMuteMode = { 0, 0, 0, 0 };
		/// <summary>
		/// Mute state per receiver, 1 or 0 from the reply's boolean; SetAudioMuteSwitch does not
		/// touch it.
		/// </summary>
		public short[] gnRXMuteState = { 0, 0, 0, 0 };
		public short[] gnRXLowCut = { 0, 0, 0, 0 };
		/// <summary>
		/// Preset code per receiver, 1 to 5 for recognised presets and 6 for unrecognised text or
		/// after a 404 error, via EquPresetConverter.
		/// </summary>
		public short[] gnRXEquPreset = { 0, 0, 0, 0 };
		/// <summary>
		/// Identification visual flag per receiver, 1 or 0.
		/// </summary>
		public short[] gnRXVisual = { 0, 0, 0, 0 };

		/// <summary>
		/// These start as seven zeros, but a custom equalizer reply replaces the whole array with
		/// one as long as the JSON array, so readers should use the current Length instead of
		/// assuming seven entries, and a reference taken earlier keeps the old values.
		/// </summary>
		public short[] gnRX1EQCustom = { 0, 0, 0, 0, 0, 0, 0 };
		public short[] gnRX2EQCustom = { 0, 0, 0, 0, 0, 0, 0 };
		public short[] gnRX3EQCustom = { 0, 0, 0, 0, 0, 0, 0 };
		public short[] gnRX4EQCustom = { 0, 0, 0, 0, 0, 0, 0 };

		/// <summary>
		/// Written from two replies: mates.txN.active stores its boolean, and rxN.state stores 1
		/// only for CONNECTED. Whichever reply came last sets the value; a 404 error on either path
		/// leaves 0.
		/// </summary>
		public short[] gnTXActive = { 0, 0, 0, 0 };
		/// <summary>
		/// Device type code per transmitter: 0 to 3 for the recognised texts, 4 for anything else
		/// and after a 404 error.
		/// </summary>
		public short[] gnTXDeviceType = { 0, 0, 0, 0 };
		/// <summary>
		/// Battery gauge per transmitter via an explicit short conversion of the token; 0 after a
		/// 404 error. Bars and lifetime below are handled the same way.
		/// </summary>
		public short[] gnTXBatGauge = { 0, 0, 0, 0 };
		public short[] gnTXBatBars = { 0, 0, 0, 0 };
		public short[] gnTXBatLifetime = { 0, 0, 0, 0 };
		/// <summary>
		/// AGC per transmitter kept as raw text, so the 404 reset stores an empty string.
		/// </summary>
		public string[] gnTXAGC = { "", "", "", "" };

		//Function variables
		private bool[] gnRXLeveldBTracking = { false, false, false, false };
		/// <summary>
		/// Battery lifetime tracking per channel, set by SetBatLifetimeTracking; poll steps 22, 40,
		/// 58 and 76 send the lifetime subscription only while the flag is true. The level flags
		/// above do the same for steps 7, 25, 43 and 61.
		/// </summary>
		private bool[] gnRXBatLifetimeTracking = { false, false, false, false };
		/// <summary>
		/// Mixer level tracking flag, set by SetAudioLevelTracking with channel 5; poll step 6
		/// sends the mixer level subscription only while it is true.
		/// </summary>
		private bool gnMixerLeveldBTracking = false;

		#endregion
		/// <summary>
		/// Must run before Subscribe and before any send, since it stores the address used for
		/// sending and for filtering replies. Nothing here is caught, so a failure stops Init
		/// before SetSubscriptions and no setup timer starts.
		/// </summary>
		public void Init(string sIPAddress)
		{
			// IPAddress.Parse throws on text that is not an address; nothing after it runs then.
			gsIPAddress = IPAddress.Parse(sIPAddress);
			// The instance's publisher is filed under its address in the shared dictionary; this
			// is where a repeated address throws.
			subMCR.Add(gsIPAddress, MCRPublisher);
			FenlanixClass.Register(gsIPAddress, (int)FenlanixPublishType.Mcr, MCRPublisher);
			// Starts the setup timer: its first tick, 1000 ms later, sends the identity query, and
			// the second tick, about 30 s later, starts the first poll pass.
			SetSubscriptions();
		}
		#region Subscribe, Receive, Unsubscribe

        public void Subscribe()
        {
            // Acts only when detached, so repeated calls add no second handler.
            if (gnSubscribingStatus == 0)
            {
                try
                {
                    // The key is the same type Init registers for this address in ModuleList.
                    _publisher = FenlanixClass.PublisherList[(int)FenlanixPublishType.Mcr];
                    // The listener is registered with the looked-up publisher before the handler
                    // is attached; if either step throws, the error is logged and the method
                    // carries on.
                    _listener.Subscribe(_publisher);
                    _listener.Response += ReceiveDataHandler;
                }
                catch (Exception e)
                {
                    ErrorLog.Error("[FenlanixMCRClass]---[Subscribe] Receive exception Error: {0}", e.Message);
                }
                // Set outside the try, so the status becomes 1 even when the lookup or attach
                // failed, and a later Subscribe will not retry until Unsubscribe resets it.
                gnSubscribingStatus = 1;
            }
        }

        /// <summary>
        /// The address check is what ties the listener to this instance: a reply whose address
        /// differs from gsIPAddress is ignored without touching the counter or any field.
        /// </summary>
        void ReceiveDataHandler(object sender, RaiseArgs e)
        {
            if (e.IPAddress.Equals(gsIPAddress))
            {
                string sReceive = e.Message;
                // A reply after at least one send marks the device as communicating and raises the
                // event on every such reply. Example: three sends then a reply give a counter of
                // 3, so nCommunicating becomes 1 and the event fires, then the counter drops to 0.
                // An unsolicited reply with the counter at 0 raises nothing.
                if (gnSendDataCounter > 0)
                {
                    nCommunicating = 1;
                    CustomSocketCommunicating(this, new EventArgs());
                }
                // Cleared before ProcessFeedback, because ProcessFeedback may send a retry, and
                // that send must count as the first unanswered one rather than be wiped
                // afterwards.
                gnSendDataCounter = 0;
                // The reply is processed on whatever thread raised Response, so every event raised
                // from ProcessFeedback runs there too.
                ProcessFeedback(sReceive);
            }
        }

        public void Unsubscribe()
        {
            // Acts only when attached; a second call does nothing.
            if (gnSubscribingStatus == 1)
            {
                try
                {
                    // Any exception while detaching is logged, and the status below still returns
                    // to 0 so a later Subscribe can attach again.
                    _listener.Unsubscribe(_publisher);
                    _listener.Response -= ReceiveDataHandler;
                }
                catch (Exception e)
                {
                    ErrorLog.Error("[FenlanixMCRClass]---[Unsubscribe] Receive exception Error: {0}", e.Message);
                }
                gnSubscribingStatus = 0;
            }
        }

		#endregion

		/// <summary>
		/// Processes feedback data and updates the corresponding values
		/// </summary>
		/// <param name="sData">The OSC String recieved. Should be formatted in JSON</param>
		public void ProcessFeedback(string sData)
		{
		    // Handles one reply by the first top-level key present, in the order osc, device,
		    // audio, m, rx1 to rx4, mates; a JSON object with none of them raises
		    // CustomSocketReceive. Within a branch usually only the first matching sub-key is
		    // handled. Any exception, including a parse failure, is logged and ends handling;
		    // fields written before it stay written.
		    try
		    {
		        gsReceiveBuffer = sData;
		        // JObject.Parse throws for text that is not a single JSON object, such as a bare
		        // array or a truncated reply; the catch at the end logs it.
		        JObject jDataFeedback = JObject.Parse(sData);
		        // The osc key carries protocol-level messages, either an init notice or an error
		        // report; successful values arrive under the other top-level keys.
		        if (jDataFeedback["osc"] != null)
		        {
		            // On an init message SetSubscriptions recreates the setup timer with its step
		            // counter at 0. Traced: the identity query goes out about 1 s after the sleep,
		            // and, if no more than five sends are unanswered, the next poll pass starts at
		            // the second setup tick, about 31 s after it.
		            if (jDataFeedback["osc"]["init"] != null)
		            {
		                // CrestronEnvironment.Sleep blocks the thread delivering this reply for
		                // 1000 ms before the timer is recreated.
		                CrestronEnvironment.Sleep(1000);
		                SetSubscriptions();
		            }
		            else if (jDataFeedback["osc"]["error"] != null)
		            {
		                //Device subscriptions
		                if (jDataFeedback["osc"]["error"][0]["device"] != null)
		                {
		                    // Only the first object of the error array is examined. Its path
		                    // mirrors the failed command and ends in an array whose first element
		                    // is a numeric code. Each leaf follows one rule: 310 resends that
		                    // command, 404 resets the cached value to its default and raises its
		                    // event, and any other code becomes OSCError text and raises
		                    // CustomSocketOSCError. Device paths are tried in the order name,
		                    // identity, location, position, identification.
		                    if (jDataFeedback["osc"]["error"][0]["device"]["name"] != null)
		                    {
		                        if ((int) jDataFeedback["osc"]["error"][0]["device"]["name"][0] == 310)
		                        {
		                            // Example: {"osc":{"error":[{"device":{"name":[310]}}]}}
		                            // resends the device name subscription, raises no event and
		                            // leaves gsDeviceName unchanged.
		                            SendData(cmdSubDeviceName);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["device"]["name"][0] == 404)
		                        {
		                            // The name is emptied and its event raised, as every 404 reset
		                            // in this method does for its own field.
		                            gsDeviceName = "";
		                            CustomSocketDeviceName(this, new EventArgs());
		                        }
		                        else
		                        {
		                            // Other codes are stored as plain decimal text, so a code of
		                            // 123 gives OSCError the text 123 with no path attached.
		                            OSCError =
		                                Convert.ToString((int) jDataFeedback["osc"]["error"][0]["device"]["name"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
		                    else if (jDataFeedback["osc"]["error"][0]["device"]["identity"]?["product"] != null)
		                    {
		                        // The identity product is fetched with a plain get rather than a
		                        // subscription, so code 310 resends that get.
		                        if ((int) jDataFeedback["osc"]["error"][0]["device"]["identity"]["product"][0] == 310)
		                        {
		                            SendData(cmdGetDeviceIdentityProduct);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["device"]["identity"]["product"][0] == 404)
		                        {
		                            // The product text is emptied but gnDevice keeps its last
		                            // value.
		                            gsDeviceIdentityProduct = "";
		                            CustomSocketDeviceIdentityProduct(this, new EventArgs());
		                        }
		                        else
		                        {
		                            OSCError =
		                                Convert.ToString(
		                                    (int) jDataFeedback["osc"]["error"][0]["device"]["identity"]["product"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
		                    else if (jDataFeedback["osc"]["error"][0]["device"]["location"] != null)
		                    {
		                        if ((int) jDataFeedback["osc"]["error"][0]["device"]["location"][0] == 310)
		                        {
		                            SendData(cmdSubDeviceLocation);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["device"]["location"][0] == 404)
		                        {
		                            gsDeviceLocation = "";
		                            CustomSocketDeviceLocation(this, new EventArgs());
		                        }
		                        else
		                        {
		                            OSCError =
		                                Convert.ToString((int) jDataFeedback["osc"]["error"][0]["device"]["location"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
		                    else if (jDataFeedback["osc"]["error"][0]["device"]["position"] != null)
		                    {
		                        // Position follows the same three-way rule as location, with the
		                        // position subscription resent on 310.
		                        if ((int) jDataFeedback["osc"]["error"][0]["device"]["position"][0] == 310)
		                        {
		                            SendData(cmdSubDevicePosition);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["device"]["position"][0] == 404)
		                        {
		                            gsDevicePosition = "";
		                            CustomSocketDevicePosition(this, new EventArgs());
		                        }
		                        else
		                        {
		                            OSCError =
		                                Convert.ToString((int) jDataFeedback["osc"]["error"][0]["device"]["position"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
		                    else if (jDataFeedback["osc"]["error"][0]["device"]["identification"] != null)
		                    {
		                        // The code is read from identification.visual without a
		                        // null-conditional, so an identification error lacking a visual
		                        // entry throws here and is logged by the catch with no event
		                        // raised.
		                        if ((int) jDataFeedback["osc"]["error"][0]["device"]["identification"]["visual"][0] == 310)
		                        {
		                            SendData(cmdSubDeviceVisual);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["device"]["identification"]["visual"][0] ==
		                                 404)
		                        {
		                            gnDeviceVisual = 0;
		                            CustomSocketDeviceVisual(this, new EventArgs());
		                        }
		                        else
		                        {
		                            OSCError =
		                                Convert.ToString(
		                                    (int)
		                                        jDataFeedback["osc"]["error"][0]["device"]["identification"]["visual"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
		                }

		                //Audio subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["audio"] != null)
		                {
                                //RX1
		                    if (jDataFeedback["osc"]["error"][0]["audio"]["rx1"] != null)
		                    {
		                        // The four receiver checks are separate if statements rather than
		                        // an else chain, so an error object naming several receivers is
		                        // handled for each of them in turn; within a receiver the order is
		                        // equalizer preset, equalizer custom, low cut.
		                        if (jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]?["preset"] != null)
		                        {
		                            if ((int) jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["preset"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX1EquPreset);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["preset"][0] ==
		                                404)
		                            {
		                                // 6 is the value EquPresetConverter returns for
		                                // unrecognised text, so a preset error and an unknown
		                                // preset read the same in gnRXEquPreset.
		                                gnRXEquPreset[0] = 6;
		                                CustomSocketRX1EquPreset(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["preset"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
		                        else if (
		                            jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]?["custom"] != null)
		                        {
		                            if (
		                                (int) jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["custom"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX1EQLevels);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["custom"][0] ==
		                                404)
		                            {
		                                // The seven entries of the current array are zeroed in
		                                // place, so this expects the array to still have at least
		                                // seven entries; a custom reply can have replaced it with
		                                // one of another length.
		                                gnRX1EQCustom[0] = 0;
		                                gnRX1EQCustom[1] = 0;
		                                gnRX1EQCustom[2] = 0;
		                                gnRX1EQCustom[3] = 0;
		                                gnRX1EQCustom[4] = 0;
		                                gnRX1EQCustom[5] = 0;
		                                gnRX1EQCustom[6] = 0;
		                                CustomSocketRX1EQLevels(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["equalizer"]["custom"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
                                else if (jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["low_cut"] != null)
                                {
                                    if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["low_cut"][0] == 310)
                                    {
                                        SendData(cmdSubRX1LowCut);
                                    }
                                    else if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["low_cut"][0] == 404)
                                    {
                                        // A 404 here leaves gnRXLowCut[0] at 0, the same value a
                                        // false low cut reply gives.
                                        gnRXLowCut[0] = 0;
                                        CustomSocketRX1LowCut(this, new EventArgs());
                                    }
                                    else
                                    {
                                        OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["audio"]["rx1"]["low_cut"][0]);
                                        CustomSocketOSCError(this, new EventArgs());
                                    }
                                }
		                    }
                            //RX2
		                    if (jDataFeedback["osc"]["error"][0]["audio"]["rx2"] != null)
		                    {
		                        // Channel 2 repeats the channel 1 handling with index 1 and the
		                        // rx2 commands, and is checked even when channel 1 matched.
		                        if (jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]?["preset"] != null)
		                        {
		                            if ((int) jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["preset"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX2EquPreset);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["preset"][0] ==
		                                404)
		                            {
		                                gnRXEquPreset[1] = 6;
		                                CustomSocketRX2EquPreset(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["preset"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
		                        else if (
		                            jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]?["custom"] != null)
		                        {
		                            if (
		                                (int) jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["custom"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX2EQLevels);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["custom"][0] ==
		                                404)
		                            {
		                                gnRX2EQCustom[0] = 0;
		                                gnRX2EQCustom[1] = 0;
		                                gnRX2EQCustom[2] = 0;
		                                gnRX2EQCustom[3] = 0;
		                                gnRX2EQCustom[4] = 0;
		                                gnRX2EQCustom[5] = 0;
		                                gnRX2EQCustom[6] = 0;
		                                CustomSocketRX2EQLevels(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["equalizer"]["custom"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
                                else if (jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["low_cut"] != null)
                                {
                                    if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["low_cut"][0] == 310)
                                    {
                                        SendData(cmdSubRX2LowCut);
                                    }
                                    else if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["low_cut"][0] == 404)
                                    {
                                        gnRXLowCut[1] = 0;
                                        CustomSocketRX2LowCut(this, new EventArgs());
                                    }
                                    else
                                    {
                                        OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["audio"]["rx2"]["low_cut"][0]);
                                        CustomSocketOSCError(this, new EventArgs());
                                    }
                                }
		                    }
                            //RX3
		                    if (jDataFeedback["osc"]["error"][0]["audio"]["rx3"] != null)
		                    {
		                        // Channel 3 audio errors, index 2, handled the same way.
		                        if (jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]?["preset"] != null)
		                        {
		                            if ((int) jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["preset"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX3EquPreset);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["preset"][0] ==
		                                404)
		                            {
		                                gnRXEquPreset[2] = 6;
		                                CustomSocketRX3EquPreset(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["preset"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
		                        else if (
		                            jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]?["custom"] != null)
		                        {
		                            if (
		                                (int) jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["custom"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX3EQLevels);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["custom"][0] ==
		                                404)
		                            {
		                                gnRX3EQCustom[0] = 0;
		                                gnRX3EQCustom[1] = 0;
		                                gnRX3EQCustom[2] = 0;
		                                gnRX3EQCustom[3] = 0;
		                                gnRX3EQCustom[4] = 0;
		                                gnRX3EQCustom[5] = 0;
		                                gnRX3EQCustom[6] = 0;
		                                CustomSocketRX3EQLevels(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["equalizer"]["custom"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
                                else if (jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["low_cut"] != null)
                                {
                                    if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["low_cut"][0] == 310)
                                    {
                                        SendData(cmdSubRX3LowCut);
                                    }
                                    else if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["low_cut"][0] == 404)
                                    {
                                        gnRXLowCut[2] = 0;
                                        CustomSocketRX3LowCut(this, new EventArgs());
                                    }
                                    else
                                    {
                                        OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["audio"]["rx3"]["low_cut"][0]);
                                        CustomSocketOSCError(this, new EventArgs());
                                    }
                                }
		                    }
                            //RX4
		                    if (jDataFeedback["osc"]["error"][0]["audio"]["rx4"] != null)
		                    {
		                        // Channel 4 audio errors, index 3, checked even when a lower
		                        // channel already matched.
		                        if (jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]?["preset"] != null)
		                        {
		                            if ((int) jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["preset"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX4EquPreset);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["preset"][0] ==
		                                404)
		                            {
		                                gnRXEquPreset[3] = 6;
		                                CustomSocketRX4EquPreset(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["preset"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
		                        else if (
		                            jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]?["custom"] != null)
		                        {
		                            if (
		                                (int) jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["custom"][0] ==
		                                310)
		                            {
		                                SendData(cmdSubRX4EQLevels);
		                            }
		                            else if (
		                                (int)
		                                    jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["custom"][0] ==
		                                404)
		                            {
		                                gnRX4EQCustom[0] = 0;
		                                gnRX4EQCustom[1] = 0;
		                                gnRX4EQCustom[2] = 0;
		                                gnRX4EQCustom[3] = 0;
		                                gnRX4EQCustom[4] = 0;
		                                gnRX4EQCustom[5] = 0;
		                                gnRX4EQCustom[6] = 0;
		                                CustomSocketRX4EQLevels(this, new EventArgs());
		                            }
		                            else
		                            {
		                                OSCError =
		                                    Convert.ToString(
		                                        (int)
		                                            jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["equalizer"]["custom"
		                                                ][0]);
		                                CustomSocketOSCError(this, new EventArgs());
		                            }
		                        }
                                else if (jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["low_cut"] != null)
                                {
                                    if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["low_cut"][0] == 310)
                                    {
                                        SendData(cmdSubRX4LowCut);
                                    }
                                    else if ((int)jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["low_cut"][0] == 404)
                                    {
                                        gnRXLowCut[3] = 0;
                                        CustomSocketRX4LowCut(this, new EventArgs());
                                    }
                                    else
                                    {
                                        OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["audio"]["rx4"]["low_cut"][0]);
                                        CustomSocketOSCError(this, new EventArgs());
                                    }
                                }
                            }
		                }

                        //Level subscriptions
		                else if (jDataFeedback["osc"]["error"][0]["m"] != null)
		                {
                                //Mixer
		                    if (jDataFeedback["osc"]["error"][0]["m"]["mixer"]?["level"] != null)
		                    {
		                        // Level errors are tested mixer first, then rx1 to rx4 as an else
		                        // chain, so one error object yields at most one level action.
		                        if ((int) jDataFeedback["osc"]["error"][0]["m"]["mixer"]["level"][0] == 310)
		                        {
		                            SendData(cmdSubMixerLevelDb);
		                        }
		                        else if ((int) jDataFeedback["osc"]["error"][0]["m"]["mixer"]["level"][0] == 404)
		                        {
		                            // The reset and event happen whether or not mixer tracking is
		                            // on.
		                            gnMixerLevelDb = 0;
		                            CustomSocketMixerOutLevelDb(this, new EventArgs());
		                        }
		                        else
		                        {
		                            OSCError =
		                                Convert.ToString((int) jDataFeedback["osc"]["error"][0]["m"]["mixer"]["level"][0]);
		                            CustomSocketOSCError(this, new EventArgs());
		                        }
		                    }
                                //RX1
                            else if (jDataFeedback["osc"]["error"][0]["m"]["rx1"]?["level"] != null)
                            {
                                // A 310 resends the level subscription without consulting
                                // gnRXLeveldBTracking, so the retry goes out whatever the
                                // channel's tracking flag holds.
                                if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx1"]["level"][0] == 310)
                                {
                                    SendData(cmdSubRX1LevelDb);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx1"]["level"][0] == 404)
                                {
                                    gnRXLevelDb[0] = 0;
                                    CustomSocketRX1OutLevelDb(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["m"]["rx1"]["level"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                                //RX2
                            else if (jDataFeedback["osc"]["error"][0]["m"]["rx2"]?["level"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx2"]["level"][0] == 310)
                                {
                                    SendData(cmdSubRX2LevelDb);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx2"]["level"][0] == 404)
                                {
                                    gnRXLevelDb[1] = 0;
                                    CustomSocketRX2OutLevelDb(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["m"]["rx2"]["level"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                                //RX3
                            else if (jDataFeedback["osc"]["error"][0]["m"]["rx3"]?["level"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx3"]["level"][0] == 310)
                                {
                                    SendData(cmdSubRX3LevelDb);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx3"]["level"][0] == 404)
                                {
                                    gnRXLevelDb[2] = 0;
                                    CustomSocketRX3OutLevelDb(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["m"]["rx3"]["level"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                                //RX4
                            else if (jDataFeedback["osc"]["error"][0]["m"]["rx4"]["level"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx4"]["level"][0] == 310)
                                {
                                    SendData(cmdSubRX4LevelDb);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["m"]["rx4"]["level"][0] == 404)
                                {
                                    gnRXLevelDb[3] = 0;
                                    CustomSocketRX4OutLevelDb(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["m"]["rx4"]["level"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
		                }

                        //RX1 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["rx1"] != null)
                        {
                            // Receiver error paths are tried in the order name, state, rf_quality,
                            // pair, mute_state, mute_mode, identification, warnings; the first
                            // present is handled and the rest ignored.
                            if (jDataFeedback["osc"]["error"][0]["rx1"]["name"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["name"][0] == 310)
                                {
                                    SendData(cmdSubRX1Name);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["name"][0] == 404)
                                {
                                    gsRXName[0] = "";
                                    CustomSocketRX1Name(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["name"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["state"][0] == 310)
                                {
                                    SendData(cmdSubRX1State);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["state"][0] == 404)
                                {
                                    // The state text is emptied and run through StateConverter,
                                    // which gives false for the empty text, so gnTXActive[0] ends
                                    // at 0 here. Unlike a state reply, this path raises only the
                                    // RX1 state event and not TX1 active.
                                    gsRXState[0] = "";
                                    if (StateConverter(gsRXState[0]))
                                    {
                                        gnTXActive[0] = 1;
                                    }
                                    else
                                    {
                                        gnTXActive[0] = 0;
                                    }
                                    CustomSocketRX1State(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["rf_quality"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["rf_quality"][0] == 310)
                                {
                                    SendData(cmdSubRX1RFSignal);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["rf_quality"][0] == 404)
                                {
                                    gnRXRFSignal[0] = 0;
                                    CustomSocketRX1RFSignal(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["rf_quality"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["pair"] != null)
                            {
                                // The pair error code sits one level deeper, under pair.enable,
                                // matching the pairing subscription's path.
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["pair"]["enable"][0] == 310)
                                {
                                    SendData(cmdSubRX1Pairing);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["pair"]["enable"][0] == 404)
                                {
                                    gnRXPairing[0] = 0;
                                    CustomSocketRX1Pairing(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["pair"]["enable"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["mute_state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_state"][0] == 310)
                                {
                                    SendData(cmdSubRX1MuteState);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_state"][0] == 404)
                                {
                                    gnRXMuteState[0] = 0;
                                    CustomSocketRX1MuteState(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["mute_mode"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_mode"][0] == 310)
                                {
                                    SendData(cmdSubRX1MuteMode);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_mode"][0] == 404)
                                {
                                    gnRXMuteMode[0] = 0;
                                    CustomSocketRX1MuteMode(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["mute_mode"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["identification"]?["visual"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["identification"]["visual"][0] == 310)
                                {
                                    SendData(cmdSubRX1Visual);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["identification"]["visual"][0] == 404)
                                {
                                    gnRXVisual[0] = 0;
                                    CustomSocketRX1Visual(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["identification"]["visual"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx1"]["warnings"] != null)
                            {
                                // Warnings are kept as text, so the 404 reset empties the text
                                // rather than setting a number.
                                if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["warnings"][0] == 310)
                                {
                                    SendData(cmdSubRX1Warnings);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx1"]["warnings"][0] == 404)
                                {
                                    gsRXWarnings[0] = "";
                                    CustomSocketRX1Warnings(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx1"]["warnings"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                        //RX2 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["rx2"] != null)
                        {
                            // Channel 2 receiver errors mirror channel 1 with index 1. Because the
                            // receiver checks form an else chain, only one receiver's error path
                            // is handled per reply, unlike the audio errors above.
                            if (jDataFeedback["osc"]["error"][0]["rx2"]["name"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["name"][0] == 310)
                                {
                                    SendData(cmdSubRX2Name);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["name"][0] == 404)
                                {
                                    gsRXName[1] = "";
                                    CustomSocketRX2Name(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["name"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["state"][0] == 310)
                                {
                                    SendData(cmdSubRX2State);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["state"][0] == 404)
                                {
                                    // As for channel 1, StateConverter of the empty text is false,
                                    // so gnTXActive[1] becomes 0 and only the RX2 state event
                                    // fires.
                                    gsRXState[1] = "";
                                    if (StateConverter(gsRXState[1]))
                                    {
                                        gnTXActive[1] = 1;
                                    }
                                    else
                                    {
                                        gnTXActive[1] = 0;
                                    }
                                    CustomSocketRX2State(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["rf_quality"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["rf_quality"][0] == 310)
                                {
                                    SendData(cmdSubRX2RFSignal);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["rf_quality"][0] == 404)
                                {
                                    gnRXRFSignal[1] = 0;
                                    CustomSocketRX2RFSignal(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["rf_quality"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["pair"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["pair"]["enable"][0] == 310)
                                {
                                    SendData(cmdSubRX2Pairing);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["pair"]["enable"][0] == 404)
                                {
                                    gnRXPairing[1] = 0;
                                    CustomSocketRX2Pairing(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["pair"]["enable"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["mute_state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_state"][0] == 310)
                                {
                                    SendData(cmdSubRX2MuteState);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_state"][0] == 404)
                                {
                                    gnRXMuteState[1] = 0;
                                    CustomSocketRX2MuteState(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["mute_mode"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_mode"][0] == 310)
                                {
                                    SendData(cmdSubRX2MuteMode);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_mode"][0] == 404)
                                {
                                    gnRXMuteMode[1] = 0;
                                    CustomSocketRX2MuteMode(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["mute_mode"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["identification"]?["visual"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["identification"]["visual"][0] == 310)
                                {
                                    SendData(cmdSubRX2Visual);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["identification"]["visual"][0] == 404)
                                {
                                    gnRXVisual[1] = 0;
                                    CustomSocketRX2Visual(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["identification"]["visual"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx2"]["warnings"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["warnings"][0] == 310)
                                {
                                    SendData(cmdSubRX2Warnings);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx2"]["warnings"][0] == 404)
                                {
                                    gsRXWarnings[1] = "";
                                    CustomSocketRX2Warnings(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx2"]["warnings"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                        //RX3 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["rx3"] != null)
                        {
                            // Channel 3 receiver errors, index 2, reached only when no rx1 or rx2
                            // object is present.
                            if (jDataFeedback["osc"]["error"][0]["rx3"]["name"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["name"][0] == 310)
                                {
                                    SendData(cmdSubRX3Name);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["name"][0] == 404)
                                {
                                    gsRXName[2] = "";
                                    CustomSocketRX3Name(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["name"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["state"][0] == 310)
                                {
                                    SendData(cmdSubRX3State);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["state"][0] == 404)
                                {
                                    gsRXState[2] = "";
                                    if (StateConverter(gsRXState[2]))
                                    {
                                        gnTXActive[2] = 1;
                                    }
                                    else
                                    {
                                        gnTXActive[2] = 0;
                                    }
                                    CustomSocketRX3State(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["rf_quality"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["rf_quality"][0] == 310)
                                {
                                    SendData(cmdSubRX3RFSignal);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["rf_quality"][0] == 404)
                                {
                                    gnRXRFSignal[2] = 0;
                                    CustomSocketRX3RFSignal(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["rf_quality"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["pair"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["pair"]["enable"][0] == 310)
                                {
                                    SendData(cmdSubRX3Pairing);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["pair"]["enable"][0] == 404)
                                {
                                    gnRXPairing[2] = 0;
                                    CustomSocketRX3Pairing(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["pair"]["enable"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["mute_state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_state"][0] == 310)
                                {
                                    SendData(cmdSubRX3MuteState);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_state"][0] == 404)
                                {
                                    gnRXMuteState[2] = 0;
                                    CustomSocketRX3MuteState(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["mute_mode"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_mode"][0] == 310)
                                {
                                    SendData(cmdSubRX3MuteMode);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_mode"][0] == 404)
                                {
                                    gnRXMuteMode[2] = 0;
                                    CustomSocketRX3MuteMode(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["mute_mode"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["identification"]?["visual"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["identification"]["visual"][0] == 310)
                                {
                                    SendData(cmdSubRX3Visual);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["identification"]["visual"][0] == 404)
                                {
                                    gnRXVisual[2] = 0;
                                    CustomSocketRX3Visual(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["identification"]["visual"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx3"]["warnings"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["warnings"][0] == 310)
                                {
                                    SendData(cmdSubRX3Warnings);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx3"]["warnings"][0] == 404)
                                {
                                    gsRXWarnings[2] = "";
                                    CustomSocketRX3Warnings(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx3"]["warnings"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                        //RX4 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["rx4"] != null)
                        {
                            // Channel 4 receiver errors, index 3, reached only when no lower
                            // receiver object is present.
                            if (jDataFeedback["osc"]["error"][0]["rx4"]["name"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["name"][0] == 310)
                                {
                                    SendData(cmdSubRX4Name);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["name"][0] == 404)
                                {
                                    gsRXName[3] = "";
                                    CustomSocketRX4Name(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["name"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["state"][0] == 310)
                                {
                                    SendData(cmdSubRX4State);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["state"][0] == 404)
                                {
                                    gsRXState[3] = "";
                                    if (StateConverter(gsRXState[3]))
                                    {
                                        gnTXActive[3] = 1;
                                    }
                                    else
                                    {
                                        gnTXActive[3] = 0;
                                    }
                                    CustomSocketRX4State(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["rf_quality"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["rf_quality"][0] == 310)
                                {
                                    SendData(cmdSubRX4RFSignal);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["rf_quality"][0] == 404)
                                {
                                    gnRXRFSignal[3] = 0;
                                    CustomSocketRX4RFSignal(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["rf_quality"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["pair"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["pair"]["enable"][0] == 310)
                                {
                                    SendData(cmdSubRX4Pairing);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["pair"]["enable"][0] == 404)
                                {
                                    gnRXPairing[3] = 0;
                                    CustomSocketRX4Pairing(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["pair"]["enable"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["mute_state"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_state"][0] == 310)
                                {
                                    SendData(cmdSubRX4MuteState);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_state"][0] == 404)
                                {
                                    gnRXMuteState[3] = 0;
                                    CustomSocketRX4MuteState(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_state"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["mute_mode"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_mode"][0] == 310)
                                {
                                    SendData(cmdSubRX4MuteMode);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_mode"][0] == 404)
                                {
                                    gnRXMuteMode[3] = 0;
                                    CustomSocketRX4MuteMode(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["mute_mode"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["identification"]?["visual"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["identification"]["visual"][0] == 310)
                                {
                                    SendData(cmdSubRX4Visual);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["identification"]["visual"][0] == 404)
                                {
                                    gnRXVisual[3] = 0;
                                    CustomSocketRX4Visual(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["identification"]["visual"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["rx4"]["warnings"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["warnings"][0] == 310)
                                {
                                    SendData(cmdSubRX4Warnings);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["rx4"]["warnings"][0] == 404)
                                {
                                    gsRXWarnings[3] = "";
                                    CustomSocketRX4Warnings(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["rx4"]["warnings"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                        //TX subscriptions
                            //TX1 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["mates"]?["tx1"] != null)
                        {
                            // Transmitter errors are tested tx1 to tx4 as an else chain, with a
                            // null-conditional on mates so a reply without mates falls through;
                            // within a transmitter the order is active, device_type, bat_gauge,
                            // bat_lifetime, bat_bars, agc.
                            if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["active"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["active"][0] == 310)
                                {
                                    SendData(cmdSubTX1Active);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["active"][0] == 404)
                                {
                                    // A 404 on active sets gnTXActive[0] to 0, the same value a
                                    // receiver state error leaves.
                                    gnTXActive[0] = 0;
                                    CustomSocketTX1Active(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["active"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["device_type"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["device_type"][0] == 310)
                                {
                                    SendData(cmdSubTX1DeviceType);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["device_type"][0] == 404)
                                {
                                    // 4 matches DeviceTypeConverter's value for unrecognised text,
                                    // so a type error and an unknown type read alike.
                                    gnTXDeviceType[0] = 4;
                                    CustomSocketTX1DeviceType(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["device_type"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_gauge"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_gauge"][0] == 310)
                                {
                                    SendData(cmdSubTX1BatGauge);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_gauge"][0] == 404)
                                {
                                    gnTXBatGauge[0] = 0;
                                    CustomSocketTX1BatGauge(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_gauge"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_lifetime"] != null)
                            {
                                // A 310 resends the battery lifetime subscription without
                                // consulting gnRXBatLifetimeTracking[0].
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_lifetime"][0] == 310)
                                {
                                    SendData(cmdSubTX1BatLifetime);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_lifetime"][0] == 404)
                                {
                                    gnTXBatLifetime[0] = 0;
                                    CustomSocketTX1BatLifetime(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_lifetime"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_bars"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_bars"][0] == 310)
                                {
                                    SendData(cmdSubTX1BatBars);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_bars"][0] == 404)
                                {
                                    gnTXBatBars[0] = 0;
                                    CustomSocketTX1BatBars(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["bat_bars"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["agc"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["agc"][0] == 310)
                                {
                                    SendData(cmdSubTX1AGC);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["agc"][0] == 404)
                                {
                                    // AGC is kept as text, so the reset value is an empty string.
                                    gnTXAGC[0] = "";
                                    CustomSocketTX1AGC(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx1"]["agc"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                            //TX2 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["mates"]?["tx2"] != null)
                        {
                            // tx2 is tested only when the error holds no tx1 object, since the
                            // transmitter checks form an else chain.
                            if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["active"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["active"][0] == 310)
                                {
                                    SendData(cmdSubTX2Active);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["active"][0] == 404)
                                {
                                    gnTXActive[1] = 0;
                                    CustomSocketTX2Active(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["active"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["device_type"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["device_type"][0] == 310)
                                {
                                    SendData(cmdSubTX2DeviceType);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["device_type"][0] == 404)
                                {
                                    gnTXDeviceType[1] = 4;
                                    CustomSocketTX2DeviceType(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["device_type"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_gauge"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_gauge"][0] == 310)
                                {
                                    SendData(cmdSubTX2BatGauge);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_gauge"][0] == 404)
                                {
                                    gnTXBatGauge[1] = 0;
                                    CustomSocketTX2BatGauge(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_gauge"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_lifetime"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_lifetime"][0] == 310)
                                {
                                    SendData(cmdSubTX2BatLifetime);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_lifetime"][0] == 404)
                                {
                                    gnTXBatLifetime[1] = 0;
                                    CustomSocketTX2BatLifetime(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_lifetime"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_bars"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_bars"][0] == 310)
                                {
                                    SendData(cmdSubTX2BatBars);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_bars"][0] == 404)
                                {
                                    gnTXBatBars[1] = 0;
                                    CustomSocketTX2BatBars(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["bat_bars"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["agc"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["agc"][0] == 310)
                                {
                                    SendData(cmdSubTX2AGC);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["agc"][0] == 404)
                                {
                                    gnTXAGC[1] = "";
                                    CustomSocketTX2AGC(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx2"]["agc"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                            //TX3 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["mates"]?["tx3"] != null)
                        {
                            if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["active"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["active"][0] == 310)
                                {
                                    SendData(cmdSubTX3Active);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["active"][0] == 404)
                                {
                                    gnTXActive[2] = 0;
                                    CustomSocketTX3Active(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["active"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["device_type"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["device_type"][0] == 310)
                                {
                                    SendData(cmdSubTX3DeviceType);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["device_type"][0] == 404)
                                {
                                    gnTXDeviceType[2] = 4;
                                    CustomSocketTX3DeviceType(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["device_type"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_gauge"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_gauge"][0] == 310)
                                {
                                    SendData(cmdSubTX3BatGauge);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_gauge"][0] == 404)
                                {
                                    gnTXBatGauge[2] = 0;
                                    CustomSocketTX3BatGauge(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_gauge"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_lifetime"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_lifetime"][0] == 310)
                                {
                                    SendData(cmdSubTX3BatLifetime);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_lifetime"][0] == 404)
                                {
                                    gnTXBatLifetime[2] = 0;
                                    CustomSocketTX3BatLifetime(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_lifetime"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_bars"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_bars"][0] == 310)
                                {
                                    SendData(cmdSubTX3BatBars);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_bars"][0] == 404)
                                {
                                    gnTXBatBars[2] = 0;
                                    CustomSocketTX3BatBars(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["bat_bars"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["agc"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["agc"][0] == 310)
                                {
                                    SendData(cmdSubTX3AGC);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["agc"][0] == 404)
                                {
                                    gnTXAGC[2] = "";
                                    CustomSocketTX3AGC(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx3"]["agc"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                            //TX4 subscriptions
                        else if (jDataFeedback["osc"]["error"][0]["mates"]?["tx4"] != null)
                        {
                            if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["active"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["active"][0] == 310)
                                {
                                    SendData(cmdSubTX4Active);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["active"][0] == 404)
                                {
                                    gnTXActive[3] = 0;
                                    CustomSocketTX4Active(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["active"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["device_type"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["device_type"][0] == 310)
                                {
                                    SendData(cmdSubTX4DeviceType);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["device_type"][0] == 404)
                                {
                                    gnTXDeviceType[3] = 4;
                                    CustomSocketTX4DeviceType(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["device_type"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_gauge"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_gauge"][0] == 310)
                                {
                                    SendData(cmdSubTX4BatGauge);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_gauge"][0] == 404)
                                {
                                    gnTXBatGauge[3] = 0;
                                    CustomSocketTX4BatGauge(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_gauge"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_lifetime"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_lifetime"][0] == 310)
                                {
                                    SendData(cmdSubTX4BatLifetime);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_lifetime"][0] == 404)
                                {
                                    gnTXBatLifetime[3] = 0;
                                    CustomSocketTX4BatLifetime(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_lifetime"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_bars"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_bars"][0] == 310)
                                {
                                    SendData(cmdSubTX4BatBars);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_bars"][0] == 404)
                                {
                                    gnTXBatBars[3] = 0;
                                    CustomSocketTX4BatBars(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["bat_bars"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            else if (jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["agc"] != null)
                            {
                                if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["agc"][0] == 310)
                                {
                                    SendData(cmdSubTX4AGC);
                                }
                                else if ((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["agc"][0] == 404)
                                {
                                    gnTXAGC[3] = "";
                                    CustomSocketTX4AGC(this, new EventArgs());
                                }
                                else
                                {
                                    OSCError = Convert.ToString((int)jDataFeedback["osc"]["error"][0]["mates"]["tx4"]["agc"][0]);
                                    CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }

                        else if (jDataFeedback["osc"]["error"][0]["osc"]?["state"]?["subscribe"] != null)
                        {
                            // A subscribe error holds a code and, optionally, the rejected command
                            // text. Example: [12, "x"] gives OSCError the text Error #12 for
                            // command x, [12] alone gives Error #12, and a code of 0 or below
                            // raises nothing.
                            if (
                                (int)jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][0] > 0 &&
                                jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"].Count() > 1 && (string)jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][1] != null)
                            {
                                // The code and the echoed command are joined into one message, the
                                // command converted from the token's string form.
                                OSCError =
                                    "Error #" +
                                    Convert.ToString((int)jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][0
                                        ]) + " for command " +
                                    Convert.ToString(jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][1]);
                                CustomSocketOSCError(this, new EventArgs());
                            }
                            else if ((int)jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][0] > 0)
                            {
                                // Without a usable command text only the code is reported.
                                OSCError = "Error #" + Convert.ToString((int)jDataFeedback["osc"]["error"][0]["osc"]["state"]["subscribe"][0]);
                                CustomSocketOSCError(this, new EventArgs());
                            }

                        }
                        else
                        {
                            // An error object matching none of the known paths raises the generic
                            // receive event with no field updated; the raw text is still in
                            // gsReceiveBuffer.
                            CustomSocketReceive(this, new EventArgs());
                        }
		            }
		        }

                //other global subscriptions
                    //device subscription
		        else if (jDataFeedback["device"] != null)
		        {
		            // Successful values arrive as the bare path with the value at the leaf; for
		            // example {"device":{"name":"Hall"}} sets gsDeviceName to Hall. Only the first
		            // of name, location, position, identity and identification found is handled.
		            if (jDataFeedback["device"]["name"] != null)
		            {
		                // A string cast of the leaf; the name is stored exactly as the device sent
		                // it.
		                gsDeviceName = (string) jDataFeedback["device"]["name"];
		                CustomSocketDeviceName(this, new EventArgs());
		            }
		            else if (jDataFeedback["device"]["location"] != null)
		            {
		                gsDeviceLocation = (string) jDataFeedback["device"]["location"];
		                CustomSocketDeviceLocation(this, new EventArgs());
		            }
		            else if (jDataFeedback["device"]["position"] != null)
		            {
		                gsDevicePosition = (string) jDataFeedback["device"]["position"];
		                CustomSocketDevicePosition(this, new EventArgs());
		            }
		            else if (jDataFeedback["device"]["identity"] != null)
		            {
		                // An identity reply without a product entry updates nothing and raises
		                // nothing.
		                if (jDataFeedback["device"]["identity"]["product"] != null)
		                {
		                    gsDeviceIdentityProduct = (string) jDataFeedback["device"]["identity"]["product"];
		                    // Exact, case-sensitive comparison: the first compared text gives 2,
		                    // the second 4, and any other text, empty or null included, gives 0.
		                    if (gsDeviceIdentityProduct == "SLDW2CH")
		                    {
		                        gnDevice = 2;
		                    }
		                    else if (gsDeviceIdentityProduct == "SLDW4CH")
		                    {
		                        gnDevice = 4;
		                    }
		                    else
		                    {
		                        gnDevice = 0;
		                    }
		                    CustomSocketDeviceIdentityProduct(this, new EventArgs());
		                }
		            }
		            else if (jDataFeedback["device"]["identification"] != null)
		            {
		                if (jDataFeedback["device"]["identification"]["visual"] != null)
		                {
		                    // The boolean leaf becomes 1 for true and 0 for false.
		                    gnDeviceVisual = Convert.ToInt16((bool) jDataFeedback["device"]["identification"]["visual"]);
		                    CustomSocketDeviceVisual(this, new EventArgs());
		                }
		            }
		        }
                //audio subscription
                else if (jDataFeedback["audio"] != null)
                {
                    // Only the first receiver present under audio is handled, unlike the error
                    // path, which checks all four; within it low cut takes precedence over the
                    // equalizer.
                    if (jDataFeedback["audio"]["rx1"] != null)
		            {
                        if (jDataFeedback["audio"]["rx1"]["low_cut"] != null)
                        {
                            // true stores 1 and false stores 0; SetAudioLowCutSwitch shows up here
                            // only once the device reports the change.
                            gnRXLowCut[0] = Convert.ToInt16((bool)jDataFeedback["audio"]["rx1"]["low_cut"]);
                            CustomSocketRX1LowCut(this, new EventArgs());
                        }
                        else if (jDataFeedback["audio"]["rx1"]["equalizer"] != null)
                        {
                            if (jDataFeedback["audio"]["rx1"]["equalizer"]["preset"] != null)
                            {
                                // The preset text goes through EquPresetConverter; an unrecognised
                                // text stores 6.
                                gnRXEquPreset[0] = EquPresetConverter((string)jDataFeedback["audio"]["rx1"]["equalizer"]["preset"]);
                                CustomSocketRX1EquPreset(this, new EventArgs());
                            }
                            else if (jDataFeedback["audio"]["rx1"]["equalizer"]["custom"] != null)
                            {
                                JToken jTemp = jDataFeedback["audio"]["rx1"]["equalizer"]["custom"];
                                // Values<short>() converts every element of the custom array and
                                // ToArray makes a new array that replaces the old one. Example:
                                // [3, -2, 0] leaves a three-entry array, not seven, and references
                                // taken earlier keep the old values.
                                gnRX1EQCustom = jTemp.Values<short>().ToArray();
                                CustomSocketRX1EQLevels(this, new EventArgs());
                            }
                        }
		            }
                    else if (jDataFeedback["audio"]["rx2"] != null)
                    {
                        if (jDataFeedback["audio"]["rx2"]["low_cut"] != null)
                        {
                            gnRXLowCut[1] = Convert.ToInt16((bool)jDataFeedback["audio"]["rx2"]["low_cut"]);
                            CustomSocketRX2LowCut(this, new EventArgs());
                        }
                        else if (jDataFeedback["audio"]["rx2"]["equalizer"] != null)
                        {
                            if (jDataFeedback["audio"]["rx2"]["equalizer"]["preset"] != null)
                            {
                                gnRXEquPreset[1] = EquPresetConverter((string)jDataFeedback["audio"]["rx2"]["equalizer"]["preset"]);
                                CustomSocketRX2EquPreset(this, new EventArgs());
                            }
                            else if (jDataFeedback["audio"]["rx2"]["equalizer"]["custom"] != null)
                            {
                                JToken jTemp = jDataFeedback["audio"]["rx2"]["equalizer"]["custom"];
                                gnRX2EQCustom = jTemp.Values<short>().ToArray();
                                CustomSocketRX2EQLevels(this, new EventArgs());
                            }
                        }
                    }
                    else if (jDataFeedback["audio"]["rx3"] != null)
                    {
                        if (jDataFeedback["audio"]["rx3"]["low_cut"] != null)
                        {
                            gnRXLowCut[2] = Convert.ToInt16((bool)jDataFeedback["audio"]["rx3"]["low_cut"]);
                            CustomSocketRX3LowCut(this, new EventArgs());
                        }
                        else if (jDataFeedback["audio"]["rx3"]["equalizer"] != null)
                        {
                            if (jDataFeedback["audio"]["rx3"]["equalizer"]["preset"] != null)
                            {
                                gnRXEquPreset[2] = EquPresetConverter((string)jDataFeedback["audio"]["rx3"]["equalizer"]["preset"]);
                                CustomSocketRX3EquPreset(this, new EventArgs());
                            }
                            else if (jDataFeedback["audio"]["rx3"]["equalizer"]["custom"] != null)
                            {
                                JToken jTemp = jDataFeedback["audio"]["rx3"]["equalizer"]["custom"];
                                gnRX3EQCustom = jTemp.Values<short>().ToArray();
                                CustomSocketRX3EQLevels(this, new EventArgs());
                            }
                        }
                    }
                    else if (jDataFeedback["audio"]["rx4"] != null)
                    {
                        if (jDataFeedback["audio"]["rx4"]["low_cut"] != null)
                        {
                            gnRXLowCut[3] = Convert.ToInt16((bool)jDataFeedback["audio"]["rx4"]["low_cut"]);
                            CustomSocketRX4LowCut(this, new EventArgs());
                        }
                        else if (jDataFeedback["audio"]["rx4"]["equalizer"] != null)
                        {
                            if (jDataFeedback["audio"]["rx4"]["equalizer"]["preset"] != null)
                            {
                                gnRXEquPreset[3] = EquPresetConverter((string)jDataFeedback["audio"]["rx4"]["equalizer"]["preset"]);
                                CustomSocketRX4EquPreset(this, new EventArgs());
                            }
                            else if (jDataFeedback["audio"]["rx4"]["equalizer"]["custom"] != null)
                            {
                                JToken jTemp = jDataFeedback["audio"]["rx4"]["equalizer"]["custom"];
                                gnRX4EQCustom = jTemp.Values<short>().ToArray();
                                CustomSocketRX4EQLevels(this, new EventArgs());
                            }
                        }
                    }
                }
                    //Level subscription
                else if (jDataFeedback["m"] != null)
                {
                    // Level replies are matched mixer first, then rx1 to rx4; only the first
                    // present is handled.
                    if (jDataFeedback["m"]["mixer"] != null)
                    {
                        if (jDataFeedback["m"]["mixer"]["level"] != null)
                        {
                            // The explicit short conversion throws for a value outside the short
                            // range; the catch logs it and the previous level stays.
                            gnMixerLevelDb = (short)jDataFeedback["m"]["mixer"]["level"];
                            CustomSocketMixerOutLevelDb(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["m"]["rx1"] != null)
                    {
                        if (jDataFeedback["m"]["rx1"]["level"] != null)
                        {
                            // Example: a level of -42 passes through int and Convert.ToInt16
                            // unchanged and is stored as -42.
                            gnRXLevelDb[0] = Convert.ToInt16((int)jDataFeedback["m"]["rx1"]["level"]);
                            CustomSocketRX1OutLevelDb(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["m"]["rx2"] != null)
                    {
                        if (jDataFeedback["m"]["rx2"]["level"] != null)
                        {
                            gnRXLevelDb[1] = Convert.ToInt16((int)jDataFeedback["m"]["rx2"]["level"]);
                            CustomSocketRX2OutLevelDb(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["m"]["rx3"] != null)
                    {
                        if (jDataFeedback["m"]["rx3"]["level"] != null)
                        {
                            gnRXLevelDb[2] = Convert.ToInt16((int)jDataFeedback["m"]["rx3"]["level"]);
                            CustomSocketRX3OutLevelDb(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["m"]["rx4"] != null)
                    {
                        if (jDataFeedback["m"]["rx4"]["level"] != null)
                        {
                            gnRXLevelDb[3] = Convert.ToInt16((int)jDataFeedback["m"]["rx4"]["level"]);
                            CustomSocketRX4OutLevelDb(this, new EventArgs());
                        }
                    }
                }
                    //RX1 subscription
                else if (jDataFeedback["rx1"] != null)
                {
                    // Receiver replies are matched in the order name, state, rf_quality, warnings,
                    // mute_state, mute_mode, pair, identification, which differs from the error
                    // path's order; one key is handled per reply.
                    if (jDataFeedback["rx1"]["name"] != null)
                    {
                        gsRXName[0] = (string)jDataFeedback["rx1"]["name"];
                        CustomSocketRX1Name(this,new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["state"] != null)
                    {
                        // The raw text is stored first, so handlers of either event below can read
                        // it.
                        gsRXState[0] = (string)jDataFeedback["rx1"]["state"];
                        // Only the exact text CONNECTED gives 1; PAIRING, NOT_CONNECTED, unknown
                        // text and null all give 0.
                        if (StateConverter(gsRXState[0]))
                        {
                            gnTXActive[0] = 1;
                        }
                        else
                        {
                            gnTXActive[0] = 0;
                        }
                        // The state event fires before the TX1 active event, so a handler for the
                        // first already sees the new gnTXActive[0].
                        CustomSocketRX1State(this, new EventArgs());
                        CustomSocketTX1Active(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["rf_quality"] != null)
                    {
                        // An int narrowed to short; a value beyond the short range throws
                        // OverflowException, which the catch logs.
                        gnRXRFSignal[0] = Convert.ToInt16((int)jDataFeedback["rx1"]["rf_quality"]);
                        CustomSocketRX1RFSignal(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["warnings"] != null)
                    {
                        // Only the first entry of the warnings array is kept, and any further
                        // warnings are dropped. An empty array means all warnings cleared and
                        // stores an empty text.
                        gsRXWarnings[0] = (string)jDataFeedback["rx1"]["warnings"].FirstOrDefault() ?? "";
                        CustomSocketRX1Warnings(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["mute_state"] != null)
                    {
                        // true stores 1 and false stores 0; a mute set command sent earlier shows
                        // here only once the device reports it.
                        gnRXMuteState[0] = Convert.ToInt16((bool)jDataFeedback["rx1"]["mute_state"]);
                        CustomSocketRX1MuteState(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["mute_mode"] != null)
                    {
                        // ON stores 1; OFF and any other text store 0.
                        gnRXMuteMode[0] = MuteModeConverter((string)jDataFeedback["rx1"]["mute_mode"]);
                        CustomSocketRX1MuteMode(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx1"]["pair"] != null)
                    {
                        if (jDataFeedback["rx1"]["pair"]["enable"] != null)
                        {
                            // Only the enable leaf under pair is read; a pair object without it
                            // updates nothing and raises nothing.
                            gnRXPairing[0] = Convert.ToInt16((bool)jDataFeedback["rx1"]["pair"]["enable"]);
                            CustomSocketRX1Pairing(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["rx1"]["identification"] != null)
                    {
                        if (jDataFeedback["rx1"]["identification"]["visual"] != null)
                        {
                            // 1 for true, 0 for false; an identification object without visual is
                            // ignored.
                            gnRXVisual[0] = Convert.ToInt16((bool) jDataFeedback["rx1"]["identification"]["visual"]);

                            CustomSocketRX1Visual(this, new EventArgs());
                        }
                    }
                }

                //RX2 subscription
                else if (jDataFeedback["rx2"] != null)
                {
                    // Channel 2 mirrors channel 1 with index 1 and the RX2 and TX2 events.
                    if (jDataFeedback["rx2"]["name"] != null)
                    {
                        gsRXName[1] = (string)jDataFeedback["rx2"]["name"];
                        CustomSocketRX2Name(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["state"] != null)
                    {
                        // As for channel 1, the state also sets gnTXActive[1], and both the RX2
                        // state and TX2 active events fire in that order.
                        gsRXState[1] = (string)jDataFeedback["rx2"]["state"];
                        if (StateConverter(gsRXState[1]))
                        {
                            gnTXActive[1] = 1;
                        }
                        else
                        {
                            gnTXActive[1] = 0;
                        }
                        CustomSocketRX2State(this, new EventArgs());
                        CustomSocketTX2Active(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["rf_quality"] != null)
                    {
                        gnRXRFSignal[1] = Convert.ToInt16((int)jDataFeedback["rx2"]["rf_quality"]);
                        CustomSocketRX2RFSignal(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["warnings"] != null)
                    {
                        gsRXWarnings[1] = (string)jDataFeedback["rx2"]["warnings"].FirstOrDefault() ?? "";
                        CustomSocketRX2Warnings(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["mute_state"] != null)
                    {
                        gnRXMuteState[1] = Convert.ToInt16((bool)jDataFeedback["rx2"]["mute_state"]);
                        CustomSocketRX2MuteState(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["mute_mode"] != null)
                    {
                        gnRXMuteMode[1] = MuteModeConverter((string)jDataFeedback["rx2"]["mute_mode"]);
                        CustomSocketRX2MuteMode(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx2"]["pair"] != null)
                    {
                        if (jDataFeedback["rx2"]["pair"]["enable"] != null)
                        {
                            gnRXPairing[1] = Convert.ToInt16((bool)jDataFeedback["rx2"]["pair"]["enable"]);
                            CustomSocketRX2Pairing(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["rx2"]["identification"] != null)
                    {
                        if (jDataFeedback["rx2"]["identification"]["visual"] != null)
                        {
                            gnRXVisual[1] = Convert.ToInt16((bool)jDataFeedback["rx2"]["identification"]["visual"]);
                            CustomSocketRX2Visual(this, new EventArgs());
                        }
                    }
                }

                //RX3 subscription
                else if (jDataFeedback["rx3"] != null)
                {
                    // Channel 3 mirrors channel 1 with index 2 and the RX3 and TX3 events.
                    if (jDataFeedback["rx3"]["name"] != null)
                    {
                        gsRXName[2] = (string)jDataFeedback["rx3"]["name"];
                        CustomSocketRX3Name(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["state"] != null)
                    {
                        gsRXState[2] = (string)jDataFeedback["rx3"]["state"];
                        if (StateConverter(gsRXState[2]))
                        {
                            gnTXActive[2] = 1;
                        }
                        else
                        {
                            gnTXActive[2] = 0;
                        }
                        CustomSocketRX3State(this, new EventArgs());
                        CustomSocketTX3Active(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["rf_quality"] != null)
                    {
                        gnRXRFSignal[2] = Convert.ToInt16((int)jDataFeedback["rx3"]["rf_quality"]);
                        CustomSocketRX3RFSignal(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["warnings"] != null)
                    {
                        gsRXWarnings[2] = (string)jDataFeedback["rx3"]["warnings"].FirstOrDefault() ?? "";
                        CustomSocketRX3Warnings(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["mute_state"] != null)
                    {
                        gnRXMuteState[2] = Convert.ToInt16((bool)jDataFeedback["rx3"]["mute_state"]);
                        CustomSocketRX3MuteState(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["mute_mode"] != null)
                    {
                        gnRXMuteMode[2] = MuteModeConverter((string)jDataFeedback["rx3"]["mute_mode"]);
                        CustomSocketRX3MuteMode(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx3"]["pair"] != null)
                    {
                        if (jDataFeedback["rx3"]["pair"]["enable"] != null)
                        {
                            gnRXPairing[2] = Convert.ToInt16((bool)jDataFeedback["rx3"]["pair"]["enable"]);
                            CustomSocketRX3Pairing(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["rx3"]["identification"] != null)
                    {
                        if (jDataFeedback["rx3"]["identification"]["visual"] != null)
                        {
                            gnRXVisual[2] = Convert.ToInt16((bool)jDataFeedback["rx3"]["identification"]["visual"]);
                            CustomSocketRX3Visual(this, new EventArgs());
                        }
                    }
                }

                //RX4 subscription
                else if (jDataFeedback["rx4"] != null)
                {
                    // Channel 4 mirrors channel 1 with index 3 and the RX4 and TX4 events.
                    if (jDataFeedback["rx4"]["name"] != null)
                    {
                        gsRXName[3] = (string)jDataFeedback["rx4"]["name"];
                        CustomSocketRX4Name(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["state"] != null)
                    {
                        gsRXState[3] = (string)jDataFeedback["rx4"]["state"];
                        if (StateConverter(gsRXState[3]))
                        {
                            gnTXActive[3] = 1;
                        }
                        else
                        {
                            gnTXActive[3] = 0;
                        }
                        CustomSocketRX4State(this, new EventArgs());
                        CustomSocketTX4Active(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["rf_quality"] != null)
                    {
                        gnRXRFSignal[3] = Convert.ToInt16((int)jDataFeedback["rx4"]["rf_quality"]);
                        CustomSocketRX4RFSignal(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["warnings"] != null)
                    {
                        gsRXWarnings[3] = (string)jDataFeedback["rx4"]["warnings"].FirstOrDefault() ?? "";
                        CustomSocketRX4Warnings(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["mute_state"] != null)
                    {
                        gnRXMuteState[3] = Convert.ToInt16((bool)jDataFeedback["rx4"]["mute_state"]);
                        CustomSocketRX4MuteState(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["mute_mode"] != null)
                    {
                        gnRXMuteMode[3] = MuteModeConverter((string)jDataFeedback["rx4"]["mute_mode"]);
                        CustomSocketRX4MuteMode(this, new EventArgs());
                    }
                    else if (jDataFeedback["rx4"]["pair"] != null)
                    {
                        if (jDataFeedback["rx4"]["pair"]["enable"] != null)
                        {
                            gnRXPairing[3] = Convert.ToInt16((bool)jDataFeedback["rx4"]["pair"]["enable"]);
                            CustomSocketRX4Pairing(this, new EventArgs());
                        }
                    }
                    else if (jDataFeedback["rx4"]["identification"] != null)
                    {
                        if (jDataFeedback["rx4"]["identification"]["visual"] != null)
                        {
                            gnRXVisual[3] = Convert.ToInt16((bool)jDataFeedback["rx4"]["identification"]["visual"]);
                            CustomSocketRX4Visual(this, new EventArgs());
                        }
                    }
                }

                //TX subscriptions
                else if (jDataFeedback["mates"] != null)
                {
                    // The four transmitter checks are separate if statements, so a reply carrying
                    // tx1 and tx3 updates both and raises both events; within one transmitter only
                    // the first of active, device_type, bat_gauge, bat_lifetime, bat_bars, agc is
                    // handled.
                    if (jDataFeedback["mates"]["tx1"] != null)
                    {
                        if (jDataFeedback["mates"]["tx1"]["active"] != null)
                        {
                            // This overwrites whatever an rx1.state reply last set in
                            // gnTXActive[0].
                            gnTXActive[0] = Convert.ToInt16((bool)jDataFeedback["mates"]["tx1"]["active"]);
                            CustomSocketTX1Active(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx1"]["device_type"] != null)
                        {
                            // The type text goes through DeviceTypeConverter; unrecognised text
                            // stores 4.
                            gnTXDeviceType[0] = DeviceTypeConverter((string)jDataFeedback["mates"]["tx1"]["device_type"]);
                            CustomSocketTX1DeviceType(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx1"]["bat_gauge"] != null)
                        {
                            // Explicit short conversion of the token; a value beyond the short
                            // range throws, and the catch logs it, leaving later transmitters in
                            // the same reply unprocessed.
                            gnTXBatGauge[0] = (short)jDataFeedback["mates"]["tx1"]["bat_gauge"];
                            CustomSocketTX1BatGauge(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx1"]["bat_lifetime"] != null)
                        {
                            gnTXBatLifetime[0] = (short)jDataFeedback["mates"]["tx1"]["bat_lifetime"];
                            CustomSocketTX1BatLifetime(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx1"]["bat_bars"] != null)
                        {
                            gnTXBatBars[0] = (short)jDataFeedback["mates"]["tx1"]["bat_bars"];
                            CustomSocketTX1BatBars(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx1"]["agc"] != null)
                        {
                            // Stored as raw text with no conversion.
                            gnTXAGC[0] = (string)jDataFeedback["mates"]["tx1"]["agc"];
                            CustomSocketTX1AGC(this, new EventArgs());
                        }
                    }
                    // Tested even when tx1 matched, because this is a separate if rather than an
                    // else branch.
                    if (jDataFeedback["mates"]["tx2"] != null)
                    {
                        if (jDataFeedback["mates"]["tx2"]["active"] != null)
                        {
                            gnTXActive[1] = Convert.ToInt16((bool)jDataFeedback["mates"]["tx2"]["active"]);
                            CustomSocketTX2Active(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx2"]["device_type"] != null)
                        {
                            gnTXDeviceType[1] = DeviceTypeConverter((string)jDataFeedback["mates"]["tx2"]["device_type"]);
                            CustomSocketTX2DeviceType(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx2"]["bat_gauge"] != null)
                        {
                            gnTXBatGauge[1] = (short)jDataFeedback["mates"]["tx2"]["bat_gauge"];
                            CustomSocketTX2BatGauge(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx2"]["bat_lifetime"] != null)
                        {
                            gnTXBatLifetime[1] = (short)jDataFeedback["mates"]["tx2"]["bat_lifetime"];
                            CustomSocketTX2BatLifetime(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx2"]["bat_bars"] != null)
                        {
                            gnTXBatBars[1] = (short)jDataFeedback["mates"]["tx2"]["bat_bars"];
                            CustomSocketTX2BatBars(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx2"]["agc"] != null)
                        {
                            gnTXAGC[1] = (string)jDataFeedback["mates"]["tx2"]["agc"];
                            CustomSocketTX2AGC(this, new EventArgs());
                        }
                    }
                    if (jDataFeedback["mates"]["tx3"] != null)
                    {
                        if (jDataFeedback["mates"]["tx3"]["active"] != null)
                        {
                            gnTXActive[2] = Convert.ToInt16((bool)jDataFeedback["mates"]["tx3"]["active"]);
                            CustomSocketTX3Active(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx3"]["device_type"] != null)
                        {
                            gnTXDeviceType[2] = DeviceTypeConverter((string)jDataFeedback["mates"]["tx3"]["device_type"]);
                            CustomSocketTX3DeviceType(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx3"]["bat_gauge"] != null)
                        {
                            gnTXBatGauge[2] = (short)jDataFeedback["mates"]["tx3"]["bat_gauge"];
                            CustomSocketTX3BatGauge(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx3"]["bat_lifetime"] != null)
                        {
                            gnTXBatLifetime[2] = (short)jDataFeedback["mates"]["tx3"]["bat_lifetime"];
                            CustomSocketTX3BatLifetime(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx3"]["bat_bars"] != null)
                        {
                            gnTXBatBars[2] = (short)jDataFeedback["mates"]["tx3"]["bat_bars"];
                            CustomSocketTX3BatBars(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx3"]["agc"] != null)
                        {
                            gnTXAGC[2] = (string)jDataFeedback["mates"]["tx3"]["agc"];
                            CustomSocketTX3AGC(this, new EventArgs());
                        }
                    }
                    if (jDataFeedback["mates"]["tx4"] != null)
                    {
                        if (jDataFeedback["mates"]["tx4"]["active"] != null)
                        {
                            gnTXActive[3] = Convert.ToInt16((bool)jDataFeedback["mates"]["tx4"]["active"]);
                            CustomSocketTX4Active(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx4"]["device_type"] != null)
                        {
                            gnTXDeviceType[3] = DeviceTypeConverter((string)jDataFeedback["mates"]["tx4"]["device_type"]);
                            CustomSocketTX4DeviceType(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx4"]["bat_gauge"] != null)
                        {
                            gnTXBatGauge[3] = (short)jDataFeedback["mates"]["tx4"]["bat_gauge"];
                            CustomSocketTX4BatGauge(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx4"]["bat_lifetime"] != null)
                        {
                            gnTXBatLifetime[3] = (short)jDataFeedback["mates"]["tx4"]["bat_lifetime"];
                            CustomSocketTX4BatLifetime(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx4"]["bat_bars"] != null)
                        {
                            gnTXBatBars[3] = (short)jDataFeedback["mates"]["tx4"]["bat_bars"];
                            CustomSocketTX4BatBars(this, new EventArgs());
                        }
                        else if (jDataFeedback["mates"]["tx4"]["agc"] != null)
                        {
                            gnTXAGC[3] = (string)jDataFeedback["mates"]["tx4"]["agc"];
                            CustomSocketTX4AGC(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    // A JSON object with none of the recognised top-level keys lands here; the
                    // generic event lets a handler inspect gsReceiveBuffer.
                    CustomSocketReceive(this, new EventArgs());
                }
		    }
		    catch (Exception e)
		    {
                // The exception is logged and not rethrown; events already raised for this reply
                // are not undone.
                ErrorLog.Error("[FenlanixMCRClass]---[ProcessFeedback]Exception Error: {0}]", e.Message);
		    }
		}

		#region Send SocketObject Handler

		/// <summary>
		/// Sends wrapped OSC format data to the device IP
		/// </summary>
		/// <param name="cmd">The command to be wrapped and sent to the device</param>
		public void SendData(string cmd)
		{
		    // A null command is skipped and not counted as a send; every other text, including an
		    // empty one, is counted and published.
		    try
		    {
		        if (cmd != null)
		        {
		            // Counted before publishing, so a publish that throws still counts as an
		            // unanswered send.
		            gnSendDataCounter++;
		            // Stored before publishing, so it holds the command even when publishing
		            // throws.
		            gsSendBuffer = cmd;
		            // The command goes to the publisher unchanged, with the device address; any
		            // framing and delivery happen beyond this method.
		            MCRPublisher.RaiseEvent(cmd, gsIPAddress);
		            // Example: from 0, ten unanswered sends reach 10 and nothing fires; the
		            // eleventh makes 11, sets nCommunicating to 0 and raises the event, and so
		            // does every further send until a reply clears the counter.
		            if (gnSendDataCounter > 10)
		            {
                        nCommunicating = 0;
                        CustomSocketCommunicating(this, new EventArgs());
		            }
		        }
		    }
		    catch (Exception e)
		    {
                // Exceptions from publishing or from the communicating event's handler are logged
                // with the command text and not rethrown.
                ErrorLog.Error("[FenlanixMCRClass]---[SendData]Exception Error: {0} sending command [{1}]", e.Message,
                    cmd);
		    }
		}

		#endregion

		#region Subscription Commands

		/// <summary>
		/// Runs on each poll tick and sends at most one command, spacing the requests one tick
		/// apart. Steps 1 to 5 cover the device, 6 the mixer level, then 18 steps per channel: 7 to
		/// 24, 25 to 42, 43 to 60 and 61 to 78, each receiver first and its transmitter after.
		/// Steps 79 to 89 send nothing and step 90 ends the pass.
		/// </summary>
		private void PollData(object obj)
		{
		    // Incremented before the switch, so the first tick after a reset runs step 1.
		    gnPollDataCycle++;
            // Step values without a case fall to the default and send nothing.
            switch (gnPollDataCycle)
            {
                    // The pass opens with the identity query, whose answer sets gnDevice.
                    case 1:
                        SendData(cmdGetDeviceIdentityProduct);
                        break;
                    case 2:
                        SendData(cmdSubDeviceLocation);
                        break;
                    case 3:
                        SendData(cmdSubDeviceName);
                        break;
                    case 4:
                        SendData(cmdSubDevicePosition);
                        break;
                    case 5:
                        SendData(cmdSubDeviceVisual);
                        break;
                //Mixer
                    case 6:
                        // Skipped unless mixer tracking is on; while it is on, each pass renews
                        // the mixer level subscription.
                        if (gnMixerLeveldBTracking == true)
                            SendData(cmdSubMixerLevelDb);
                        break;
                //RX1
                    case 7:
                        // Channel 1 level subscription, gated on gnRXLeveldBTracking[0] in the
                        // same way.
                        if (gnRXLeveldBTracking[0] == true)
                            SendData(cmdSubRX1LevelDb);
                        break;
                    case 8:
                        SendData(cmdSubRX1Name);
                        break;
                    case 9:
                        SendData(cmdSubRX1State);
                        break;
                    case 10:
                        SendData(cmdSubRX1RFSignal);
                        break;
                    case 11:
                        SendData(cmdSubRX1Pairing);
                        break;
                    case 12:
                        SendData(cmdSubRX1Warnings);
                        break;
                    case 13:
                        SendData(cmdSubRX1MuteState);
                        break;
                    case 14:
                        SendData(cmdSubRX1MuteMode);
                        break;
                    case 15:
                        SendData(cmdSubRX1LowCut);
                        break;
                    case 16:
                        SendData(cmdSubRX1EquPreset);
                        break;
                    case 17:
                        SendData(cmdSubRX1EQLevels);
                        break;
                    case 18:
                        SendData(cmdSubRX1Visual);
                        break;
                //RX1 TX
                    case 19:
                        SendData(cmdSubTX1Active);
                        break;
                    case 20:
                        SendData(cmdSubTX1DeviceType);
                        break;
                    case 21:
                        SendData(cmdSubTX1BatGauge);
                        break;
                    case 22:
                        // The battery lifetime subscription is renewed only while tracking for
                        // channel 1 is on; a skipped step still uses its tick.
                        if (gnRXBatLifetimeTracking[0] == true)
                            SendData(cmdSubTX1BatLifetime);
                        break;
                    case 23:
                        SendData(cmdSubTX1BatBars);
                        break;
                    case 24:
                        SendData(cmdSubTX1AGC);
                        break;
                //RX2
                    case 25:
                        if(gnRXLeveldBTracking[1] == true)
                            SendData(cmdSubRX2LevelDb);
                        break;
                    case 26:
                        SendData(cmdSubRX2Name);
                        break;
                    case 27:
                        SendData(cmdSubRX2State);
                        break;
                    case 28:
                        SendData(cmdSubRX2RFSignal);
                        break;
                    case 29:
                        SendData(cmdSubRX2Pairing);
                        break;
                    case 30:
                        SendData(cmdSubRX2Warnings);
                        break;
                    case 31:
                        SendData(cmdSubRX2MuteState);
                        break;
                    case 32:
                        SendData(cmdSubRX2MuteMode);
                        break;
                    case 33:
                        SendData(cmdSubRX2LowCut);
                        break;
                    case 34:
                        SendData(cmdSubRX2EquPreset);
                        break;
                    case 35:
                        SendData(cmdSubRX2EQLevels);
                        break;
                    case 36:
                        SendData(cmdSubRX2Visual);
                        break;
                //RX2 TX
                    case 37:
                        SendData(cmdSubTX2Active);
                        break;
                    case 38:
                        SendData(cmdSubTX2DeviceType);
                        break;
                    case 39:
                        SendData(cmdSubTX2BatGauge);
                        break;
                    case 40:
                        if (gnRXBatLifetimeTracking[1] == true)
                            SendData(cmdSubTX2BatLifetime);
                        break;
                    case 41:
                        SendData(cmdSubTX2BatBars);
                        break;
                    case 42:
                        SendData(cmdSubTX2AGC);
                        break;
                //RX3
                    case 43:
                        if (gnRXLeveldBTracking[2] == true)
                            SendData(cmdSubRX3LevelDb);
                        break;
                    case 44:
                        SendData(cmdSubRX3Name);
                        break;
                    case 45:
                        SendData(cmdSubRX3State);
                        break;
                    case 46:
                        SendData(cmdSubRX3RFSignal);
                        break;
                    case 47:
                        SendData(cmdSubRX3Pairing);
                        break;
                    case 48:
                        SendData(cmdSubRX3Warnings);
                        break;
                    case 49:
                        SendData(cmdSubRX3MuteState);
                        break;
                    case 50:
                        // Channel 3 sends low cut at step 50 before mute mode at step 51, while
                        // the other channels send mute mode first; the set of requests is the
                        // same.
                        SendData(cmdSubRX3LowCut);
                        break;
                    case 51:
                        SendData(cmdSubRX3MuteMode);
                        break;
                    case 52:
                        SendData(cmdSubRX3EquPreset);
                        break;
                    case 53:
                        SendData(cmdSubRX3EQLevels);
                        break;
                    case 54:
                        SendData(cmdSubRX3Visual);
                        break;
                //RX3 TX
                    case 55:
                        SendData(cmdSubTX3Active);
                        break;
                    case 56:
                        SendData(cmdSubTX3DeviceType);
                        break;
                    case 57:
                        SendData(cmdSubTX3BatGauge);
                        break;
                    case 58:
                        if (gnRXBatLifetimeTracking[2] == true)
                            SendData(cmdSubTX3BatLifetime);
                        break;
                    case 59:
                        SendData(cmdSubTX3BatBars);
                        break;
                    case 60:
                        SendData(cmdSubTX3AGC);
                        break;
                //RX4
                    case 61:
                        if (gnRXLeveldBTracking[3] == true)
                            SendData(cmdSubRX4LevelDb);
                        break;
                    case 62:
                        SendData(cmdSubRX4Name);
                        break;
                    case 63:
                        SendData(cmdSubRX4State);
                        break;
                    case 64:
                        SendData(cmdSubRX4RFSignal);
                        break;
                    case 65:
                        SendData(cmdSubRX4Pairing);
                        break;
                    case 66:
                        SendData(cmdSubRX4Warnings);
                        break;
                    case 67:
                        SendData(cmdSubRX4MuteState);
                        break;
                    case 68:
                        SendData(cmdSubRX4MuteMode);
                        break;
                    case 69:
                        SendData(cmdSubRX4LowCut);
                        break;
                    case 70:
                        SendData(cmdSubRX4EquPreset);
                        break;
                    case 71:
                        SendData(cmdSubRX4EQLevels);
                        break;
                    case 72:
                        SendData(cmdSubRX4Visual);
                        break;
                //RX4 TX
                    case 73:
                        SendData(cmdSubTX4Active);
                        break;
                    case 74:
                        SendData(cmdSubTX4DeviceType);
                        break;
                    case 75:
                        SendData(cmdSubTX4BatGauge);
                        break;
                    case 76:
                        if (gnRXBatLifetimeTracking[3] == true)
                            SendData(cmdSubTX4BatLifetime);
                        break;
                    case 77:
                        SendData(cmdSubTX4BatBars);
                        break;
                    case 78:
                        SendData(cmdSubTX4AGC);
                        break;
                    // Step 90 ends the pass: the counter returns to 0 and the timer is disposed
                    // from inside its own callback, leaving tPollDevice pointing at the disposed
                    // timer until the next ReSyncVaules.
                    case 90:
                        gnPollDataCycle = 0;
                        tPollDevice.Dispose();
                        break;
                    // Steps 79 to 89 fall here and send nothing, so with a 1000 ms interval the
                    // pass idles about 11 s before step 90.
                    default:
                        break;
            }
		}

        /// <summary>
        /// Starts or restarts the poll timer. From a step counter of 0, the first call uses 2000 ms
        /// per step, so step 90 comes about 1000 + 89 × 2000 ms = 179 s later; every later call,
        /// the field no longer being null, uses 1000 ms per step, about 90 s per pass.
        /// </summary>
        public void ReSyncVaules()
        {
            // A null field means no pass has started since construction.
            if (tPollDevice == null)
            {
                // First pass: first step after 1000 ms, then one every 2000 ms.
                tPollDevice = new CTimer(PollData, null, 1000, 2000);
            }
            else
            {
                // The old timer is disposed first so only the new one drives the steps;
                // gnPollDataCycle is left as is, so a pass cut off midway resumes at its next
                // step.
                tPollDevice.Dispose();
                // Later passes: first step after 1000 ms, then one every 1000 ms.
                tPollDevice = new CTimer(PollData, null, 1000, 1000);
            }
        }

		#endregion

		#region SetupData

        /// <summary>
        /// Timer event that acts as the main handler for communications to the device
        /// </summary>
        /// <param name="obj"></param>
        private void SetupData(object obj)
        {
            // More than five unanswered sends pull the cycle back to 0, so each tick then lands on
            // step 1 and only resends the identity query, and no poll pass starts while the count
            // stays above five. Once a reply clears the counter, the next tick reaches step 2 and
            // starts a pass.
            if (gnSendDataCounter > 5)
            {
                gnSetupDataCycle = 0;
            }
            // Incremented after the silence check, so a forced reset always lands on step 1.
            gnSetupDataCycle++;
            switch (gnSetupDataCycle)
            {
                // Step 1 also follows every wrap and every tick held back by unanswered sends.
                case 1:
                    SendData(cmdGetDeviceIdentityProduct);
                    break;
                // Step 2 starts a poll pass, about 30 s after step 1, and sends nothing itself.
                case 2:
                    ReSyncVaules();
                    break;
                // Step 30 sends nothing and wraps, so the next tick is step 1 and the one after
                // starts a new pass: with 30000 ms ticks and a responding device, a pass starts
                // every 30 ticks, about 15 minutes, renewing the subscriptions.
                case 30:
                    gnSetupDataCycle = 0;
                    break;
                // Steps 3 to 29 send the identity query on each tick; each answer clears the
                // unanswered-send counter, and each missed answer adds one toward the thresholds
                // of 5 and 10.
                default:
                    SendData(cmdGetDeviceIdentityProduct);
                    break;
            }
        }

        /// <summary>
        ///To be called periodically to restart the polls, just in case they were lost from the server, and to
        ///catch connections/disconnections to the server
        /// </summary>
        public void SetSubscriptions()
        {
            // The first call creates the timer; later calls, from an osc.init reply or from
            // outside, take the else branch.
            if (tMainSetup == null)
            {
                // First tick after 1000 ms, then one every 30000 ms.
                tMainSetup = new CTimer(SetupData, null, 1000, 30000);
            }
            else
            {
                // Recreating the timer restarts the schedule at its 1 s delay, and the cycle
                // starts again at step 1, so the subscription pass follows at step 2.
                gnSetupDataCycle = 0;
                tMainSetup.Dispose();
                tMainSetup = new CTimer(SetupData, null, 1000, 30000);
            }
        }

		#endregion
		/// <summary>
		///  Passes OSC data through to the Send Function
		/// </summary>
		/// <param name="sData">OSC data to be wrapped and passed through to the device</param>
		public void PassThru(string sData)
		{
		    // Raw text goes through SendData unchanged, so it counts toward the unanswered-send
		    // counter like any other command, and null is ignored.
		    try
		    {
		        SendData(sData);
		    }
		    catch (Exception e)
		    {
                ErrorLog.Error("[FenlanixMCRClass]---[PassThru]Exception Error: {0}", e.Message);
		    }
		}

		#region Converters

		/// <summary>
		/// ON gives 1; OFF, null and any other text give 0, so an unknown mode reads the same as
		/// off.
		/// </summary>
		private short MuteModeConverter(string sData)
		{
			switch (sData)
			{
				case "ON": return 1;
				case "OFF": return 0;
			}
			return 0;
		}
		/// <summary>
		/// Several spellings share a code: the underscore, space and joined forms of the female
		/// speech preset all give 2, and likewise 3 for male speech. Matching is exact and
		/// case-sensitive; anything else, including null, gives 6, the same value the 404 path
		/// stores.
		/// </summary>
		private short EquPresetConverter(string sData)
		{
			switch (sData)
			{
				case "OFF": return 1;
				case "FEMALE_SPEECH": return 2;
				case "FEMALE SPEECH": return 2;
				case "FEMALESPEECH": return 2;
				case "MALE_SPEECH": return 3;
				case "MALE SPEECH": return 3;
				case "MALESPEECH": return 3;
				case "MEDIA": return 4;
				case "CUSTOM": return 5;
				default: return 6;
			}
		}
		/// <summary>
		/// Spelling variants share a code: 0 for hand held, 1 for body pack, 2 for table stand, 3
		/// for boundary. Anything else, including null, gives 4, the same value the 404 path
		/// stores.
		/// </summary>
		private short DeviceTypeConverter(string sData)
		{
			switch (sData)
			{
				case "HANDHELD": return 0;
				case "HAND HELD": return 0;
				case "BODYPACK": return 1;
				case "BODY PACK": return 1;
				case "TABLE-STAND": return 2;
				case "TABLESTAND": return 2;
				case "TABLE STAND": return 2;
				case "BOUNDARY": return 3;
				default: return 4;
			}
		}
		/// <summary>
		/// Only CONNECTED returns true. Each listed state returns false, as do any other text, the
		/// empty text the 404 path passes, and null; the explicit false cases give the same result
		/// as the default.
		/// </summary>
		private bool StateConverter(string sData)
		{
			switch (sData)
			{
				case "NOT_CONNECTED": return false;
				case "CONNECTED": return true;
				case "PAIRING": return false;
				case "FWU_OTA": return false;
				case "FWU_OTA_CONFIRMATION": return false;
				case "TRANSMITTER_UPDATE_FAILED": return false;
				case "WALKTEST": return false;
				default: return false;
			}
		}

		#endregion

		#region Set functions

		/// <summary>
		/// Sets sendback data tracking on specific channel data
		/// </summary>
		/// <param name="nChannel">The channel to receive levels for</param>
		/// <param name="nData">Either Enable or disable levels tracking</param>
		public void SetAudioLevelTracking(short nChannel, short nData)
		{
		    // nData 1 enables; any other value, 0 included, disables. Channels 1 to 4 are the
		    // receivers and 5 the mixer; any other channel sends nothing and changes no flag.
		    try
		    {
		        if (nData == 1)
		        {
		            switch (nChannel)
		            {
		                case 1:
		                    SendData(cmdSubRX1LevelDb);
		                    // nChannel - 1 maps channel 1 to index 0. The flag is set after the
		                    // command goes out, and it is what makes later poll passes renew this
		                    // subscription.
		                    gnRXLeveldBTracking[nChannel - 1] = true;
		                    break;
		                case 2:
		                    SendData(cmdSubRX2LevelDb);
		                    gnRXLeveldBTracking[nChannel - 1] = true;
		                    break;
		                case 3:
		                    SendData(cmdSubRX3LevelDb);
		                    gnRXLeveldBTracking[nChannel - 1] = true;
		                    break;
		                case 4:
		                    SendData(cmdSubRX4LevelDb);
		                    gnRXLeveldBTracking[nChannel - 1] = true;
		                    break;
		                // Channel 5 addresses the mixer, which has its own flag rather than an
		                // array entry.
		                case 5:
		                    SendData(cmdSubMixerLevelDb);
		                    gnMixerLeveldBTracking = true;
		                    break;
		            }
		        }
		        else
		        {
		            // Disabling sends the cancel variant and clears the flag, so later poll passes
		            // skip the level step for this channel.
		            switch (nChannel)
		            {
		                case 1:
		                    SendData(cmdSubRX1LevelDbDisable);
		                    gnRXLeveldBTracking[nChannel - 1] = false;
		                    break;
		                case 2:
		                    SendData(cmdSubRX2LevelDbDisable);
		                    gnRXLeveldBTracking[nChannel - 1] = false;
		                    break;
		                case 3:
		                    SendData(cmdSubRX3LevelDbDisable);
		                    gnRXLeveldBTracking[nChannel - 1] = false;
		                    break;
		                case 4:
		                    SendData(cmdSubRX4LevelDbDisable);
		                    gnRXLeveldBTracking[nChannel - 1] = false;
		                    break;
		                case 5:
		                    SendData(cmdSubMixerLevelDbDisable);
		                    gnMixerLeveldBTracking = false;
		                    break;
		            }
		        }
		    }
		    catch (Exception e)
		    {
                ErrorLog.Error("[FenlanixMCRClass]---[SetAudioLevelTracking]Exception Error: {0}", e.Message);
		    }
		}

		/// <summary>
		/// Sets sendback data tracking on specific channel data
		/// </summary>
		/// <param name="nChannel">The channel to receive battery lifetime for</param>
		/// <param name="nData">Either Enable or disable battery lifetime tracking</param>
		public void SetBatLifetimeTracking(short nChannel, short nData)
		{
		    try
		    {
		        // Same scheme for battery lifetime: nData 1 enables, anything else disables, and
		        // only channels 1 to 4 act; the flags gate poll steps 22, 40, 58 and 76.
		        if (nData == 1)
		        {
		            switch (nChannel)
		            {
		                case 1:
		                    SendData(cmdSubTX1BatLifetime);
		                    gnRXBatLifetimeTracking[nChannel - 1] = true;
		                    break;
		                case 2:
		                    SendData(cmdSubTX2BatLifetime);
		                    gnRXBatLifetimeTracking[nChannel - 1] = true;
		                    break;
		                case 3:
		                    SendData(cmdSubTX3BatLifetime);
		                    gnRXBatLifetimeTracking[nChannel - 1] = true;
		                    break;
		                case 4:
		                    SendData(cmdSubTX4BatLifetime);
		                    gnRXBatLifetimeTracking[nChannel - 1] = true;
		                    break;
		            }
		        }
		        else
		        {
		            // Disabling sends the cancel variant and clears the flag, so the matching poll
		            // step then sends nothing.
		            switch (nChannel)
		            {
		                case 1:
		                    SendData(cmdSubTX1BatLifetimeDisable);
		                    gnRXBatLifetimeTracking[nChannel - 1] = false;
		                    break;
		                case 2:
		                    SendData(cmdSubTX2BatLifetimeDisable);
		                    gnRXBatLifetimeTracking[nChannel - 1] = false;
		                    break;
		                case 3:
		                    SendData(cmdSubTX3BatLifetimeDisable);
		                    gnRXBatLifetimeTracking[nChannel - 1] = false;
		                    break;
		                case 4:
		                    SendData(cmdSubTX4BatLifetimeDisable);
		                    gnRXBatLifetimeTracking[nChannel - 1] = false;
		                    break;
		            }
		        }
		    }
		    catch (Exception e)
		    {
                ErrorLog.Error("[FenlanixMCRClass]---[SetAudioLevelTracking]Exception Error: {0}", e.Message);
		    }
		}

		/// <summary>
		/// Sets the mute state of the specified channel
		/// </summary>
		/// <param name="nChannel">The channel to have its mute state changed</param>
		/// <param name="nData">on/off for mute state</param>
		public void SetAudioMuteSwitch(short nChannel, short nData)
		{
		    // Sends only the set command; gnRXMuteState and its event change when the device
		    // reports mute_state back. Channels outside 1 to 4 send nothing.
		    try
		    {
		        switch (nChannel)
		        {
		            case 1:
		                // Exactly 1 mutes; 0, 2 and negative values all unmute.
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX1MuteStateTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX1MuteStateFalse);
		                }
		                break;
		            case 2:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX2MuteStateTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX2MuteStateFalse);
		                }
		                break;
		            case 3:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX3MuteStateTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX3MuteStateFalse);
		                }
		                break;
		            case 4:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX4MuteStateTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX4MuteStateFalse);
		                }
		                break;
		        }
		    }
		    catch (Exception e)
		    {
                ErrorLog.Error("[FenlanixMCRClass]---[SetAudioMuteSwitch]Exception Error: {0}", e.Message);
		    }
		}

		/// <summary>
		/// Sets the Low cut state of the specified channel
		/// </summary>
		/// <param name="nChannel">The channel to have its low cut state changed</param>
		/// <param name="nData">on/off for low cut state</param>
		public void SetAudioLowCutSwitch(short nChannel, short nData)
		{
		    // Sends only the set command; gnRXLowCut follows when the device reports low_cut back.
		    // nData 1 turns low cut on and any other value turns it off; channels outside 1 to 4
		    // send nothing.
		    try
		    {
		        switch (nChannel)
		        {
		            case 1:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX1LowCutTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX1LowCutFalse);
		                }
		                break;
		            case 2:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX2LowCutTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX2LowCutFalse);
		                }
		                break;
		            case 3:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX3LowCutTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX3LowCutFalse);
		                }
		                break;
		            case 4:
		                if (nData == 1)
		                {
		                    SendData(cmdSetRX4LowCutTrue);
		                }
		                else
		                {
		                    SendData(cmdSetRX4LowCutFalse);
		                }
		                break;
		        }
		    }
		    catch (Exception e)
		    {
                ErrorLog.Error("[FenlanixMCRClass]---[SetAudioLowCutSwitch]Exception Error: {0}", e.Message);
		    }
		}
		#endregion
	}
}
