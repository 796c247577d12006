/*
 * Hosts the dental film capture form: it finds the connected X-ray sensors, arms a scan on the
 * chosen one, and turns each finished scan into a DICOM file, a database data item and an entry in
 * the shared DentitionData.DentitionImages list. Sensor callbacks enter through ScanComplete,
 * which is queued onto the UI thread. There the raw pixels are copied into unmanaged memory,
 * optionally corrected and rotated, saved, and then handed to whichever capture control matches
 * cbePhotoMode. After each capture the next scan is armed again and a short progress countdown
 * runs. When it ends, the active control moves its selection forward. The rotate and flip buttons
 * change both the on-disk thumbnail and the unmanaged pixel buffer. FormClosing writes the
 * sequences, re-saves every DICOM from those buffers and frees them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.I18N;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.DatabaseAdapter;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.SensorInterface;
using QuanoVio.SmartvPro.DBRecordLib;
using QuanoVio.SmartvPro.DBRecordLib.Core;
using QuanoVio.SmartvPro.DBRecordLib.Entity;
using QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls;
using QuanoVio.SmartvPro.DentalImageCollection.Properties;
using QuanoVio.SmartvPro.DentitionHelper;
using QuanoVio.SmartvPro.GlobalConfig;
using QuanoVio.SmartVPro.IPRS.Utility;
using QuanoVio.ImageUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLog;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
	public partial class FrmDentalFilmColletion : XtraForm
	{
		/// <summary>
		/// Shared configuration singleton; SaveToLVDicom reads the storage root directory and
		/// equipment code from it.
		/// </summary>
		private static GlobalConfig.GlobalConfig config = GlobalConfig.GlobalConfig.GetInstance();

		/// <summary>
		/// Raised by btnSave_Click once per captured image, with the SaveItem passed as the sender
		/// and null event args.
		/// </summary>
		public EventHandler SaveHandler;

		public static Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Countdown length in seconds; StartTiming multiplies it by 10 to get the progress bar
		/// maximum, so 2 gives 20 steps.
		/// </summary>
		private int delaySecond = 2;

		/// <summary>
		/// The capture control now docked in panelPhotoControls; ScanComplete reads its rotation
		/// and import state, so it must be set before any scan completes.
		/// </summary>
		private PhotoBaseControl currentControl;

		private int timingNum;

		private int index = -1;

		private SinglePhotoControl singlePhotoControl = new SinglePhotoControl();

		private OcclusalFlapControl occlusalFlapControl = new OcclusalFlapControl();

		private WholeMouthApexControl wholeMouthApexControl = new WholeMouthApexControl();

		/// <summary>
		/// Image shown in peImageEdit; the rotate and flip handlers read its Path, so it is set
		/// wherever a preview image is loaded.
		/// </summary>
		private DentitionImage currentImage = new DentitionImage();

		private ILvPatient currentPatient;

		private string directoryPath = string.Empty;

		/// <summary>
		/// Sensor records loaded from the database; ScanComplete and GetLvImageHeader look up width
		/// and height here by matching SensorType to currentSensorName.
		/// </summary>
		private List<LvDbSensor> sensorList = new List<LvDbSensor>();

		/// <summary>
		/// Sensor driver instances keyed by SensorType.ToString(); the same key is used for combo
		/// items, sensorIdDict and currentSensorName.
		/// </summary>
		private Dictionary<string, SensorBase> sensorBasesDict = new Dictionary<string, SensorBase>();

		private DBSession dbSession = new DBSession();

		/// <summary>
		/// Maps sensor type name to the non-empty string returned by GetSensorInfo, which StartScan
		/// passes to GetXrayImage; only sensors present here appear in cbeDriverList.
		/// </summary>
		private Dictionary<string, string> sensorIdDict = new Dictionary<string, string>();

		/// <summary>
		/// Time of the last driver refresh done from WndProc, used to skip repeated refreshes that
		/// come within 500 ms.
		/// </summary>
		private DateTime singleTriggerTime;

		/// <summary>
		/// One sequence record per sequence mode is created in the constructor and filled in on
		/// close; captures in modes 1 and 2 attach their data items to these.
		/// </summary>
		private LvDentalSequence occlusalFlapSequence = new LvDentalSequence();

		private LvDentalSequence wholeMouthApexSequence = new LvDentalSequence();

		/// <summary>
		/// Type name of the sensor with an armed scan, or null when none is armed; StartScan sets
		/// it and CancelLastScan or GetDrivers clears it.
		/// </summary>
		private string currentSensorName;

		/// <summary>
		/// Data items of captures taken in mode 1 and mode 2; SetRefItemsIndex updates their
		/// SequenceIndex as images are dragged, and FormClosing attaches them to the sequences.
		/// </summary>
		private List<LvDbDataItem> occlusalFlapDataItems = new List<LvDbDataItem>();

		private List<LvDbDataItem> wholeMouthApexDataItems = new List<LvDbDataItem>();

		public FrmDentalFilmColletion()
		{
			InitializeComponent();
			// The image list is static and shared with the capture controls, so each new form
			// starts it empty; index 0 always holds the newest capture.
			DentitionData.DentitionImages = new List<DentitionImage>();
			singlePhotoControl.SelectIndexChangedHandler += SelectImageChanged;
			occlusalFlapControl.SelectIndexChangedHandler += SelectImageChanged;
			occlusalFlapControl.DragIndexChangedHandler += DragIndexChanged;
			wholeMouthApexControl.SelectIndexChangedHandler += SelectImageChanged;
			wholeMouthApexControl.DragIndexChangedHandler += DragIndexChanged;
			permanentDentitionControl1.CheckStateChangedHandler += CheckEdit_EditValueChanged;
			// Only the file filter is set here; nothing else in this form opens the dialog.
			openFileDialog1.Filter = "(*.jpg,*.png,*.bmp,*.tif,*.raw,*.dcm)|*.jpg;*.png;*.bmp;*.tif;*.raw;*.dcm";
			// Starts the WndProc throttle clock at construction, so device messages in the first
			// 500 ms do not trigger a refresh.
			singleTriggerTime = DateTime.Now;
			cbePhotoMode.Enabled = true;
			// Setting the index changes the combo text, which raises cbePhotoMode_TextChanged and
			// docks the single-capture control as currentControl.
			cbePhotoMode.SelectedIndex = 0;
		}

		/// <summary>
		/// The spacer defaults stay in the labels and are turned into empty strings when
		/// GetLvImageHeader and GetDataItem strip spaces.
		/// </summary>
		public FrmDentalFilmColletion(ILvPatient patient, string doctor = "   ", string technician = "   ", string checkNum = "   ")
			: this()
		{
			currentPatient = patient;
			labelPatientInfo.Text += patient.Name;
			labelPatientInfo.Text += "（" + patient.GetGenderString() + "）";
			labelPatientInfo.Text += "| " + patient.CalcAge() + I18N.I18N._("岁");
			labelDoctor.Text = doctor;
			labelTechnician.Text = technician;
			labelCheckNum.Text = checkNum;
			// Row 1 holds the countdown progress bar; height 0 hides it until a capture starts the
			// timing.
			tpImageEdit.Rows[1].Height = 0f;
			occlusalFlapSequence.UId = Guid.NewGuid().ToString();
			occlusalFlapSequence.SequenceType = SequenceTypeEnum.OcclusalFilm;
			occlusalFlapSequence.CreateTime = DateTime.Now;
			occlusalFlapSequence.PatientId = patient.Id;
			wholeMouthApexSequence.UId = Guid.NewGuid().ToString();
			wholeMouthApexSequence.SequenceType = SequenceTypeEnum.WholeMouthFilm;
			wholeMouthApexSequence.CreateTime = DateTime.Now;
			wholeMouthApexSequence.PatientId = patient.Id;
			// Every sensor row gets a driver instance. The assembly is loaded by its stored name
			// and the type is created by name. Dictionary.Add throws if two rows share a
			// SensorType.
			List<ILvSensor> queryResult = dbSession.Sensors.Query().ToList();
			sensorList = queryResult.Select(i => i as LvDbSensor).ToList();
			foreach (LvDbSensor item in sensorList)
			{
				SensorBase sensorBase = Assembly.Load(item.AssemblyString).CreateInstance(item.TypeName) as SensorBase;
				sensorBase.ScanCompleteHandler += ScanComplete;
				sensorBasesDict.Add(item.SensorType.ToString(), sensorBase);
			}
			// Fills the driver combo once the drivers exist; selecting the first entry there
			// starts the first scan.
			GetDrivers();
		}

		/// <summary>
		/// Keeps cbeDriverList and sensorIdDict in step with the sensors that answer GetSensorInfo.
		/// With no sensor armed it just adds every sensor that answers. With one armed it first
		/// drops that sensor if its USB device is gone. It then adds newly answering sensors and
		/// removes silent ones, skipping the armed sensor so its scan is not disturbed. Finally it
		/// picks a default item and sets the connection icon.
		/// </summary>
		private void GetDrivers()
		{
			if (!string.IsNullOrEmpty(currentSensorName))
			{
				if (currentSensorName == LvSensorType.LvHDRSensor.ToString())
				{
					// For the HDR sensor the armed scan is aborted before the entry is removed;
					// the IntraoralX branch below removes its entry without an abort call.
					if (!USBDevicesHelper.IsSensorConnected(USBDevicesHelper.HandySensorName))
					{
						sensorBasesDict[currentSensorName].AbortScan();
						sensorIdDict.Remove(currentSensorName);
						// Removing the selected item assumes the armed sensor is still the combo
						// selection.
						cbeDriverList.Properties.Items.Remove(cbeDriverList.SelectedItem);
						currentSensorName = null;
					}
				}
				else if (currentSensorName == LvSensorType.LvIntraoralX.ToString() && !USBDevicesHelper.IsSensorConnected(USBDevicesHelper.HamamatsuSensorName))
				{
					sensorIdDict.Remove(currentSensorName);
					cbeDriverList.Properties.Items.Remove(cbeDriverList.SelectedItem);
					currentSensorName = null;
				}
				foreach (string item in sensorBasesDict.Keys)
				{
					if (item != currentSensorName)
					{
						string sensorInfo = sensorBasesDict[item].GetSensorInfo();
						if (!string.IsNullOrEmpty(sensorInfo))
						{
							// The ContainsKey check keeps a sensor that answers on every refresh
							// from being added twice.
							if (!sensorIdDict.ContainsKey(item))
							{
								cbeDriverList.Properties.Items.Add(item);
								sensorIdDict.Add(item, sensorInfo);
							}
						}
						else if (sensorIdDict.ContainsKey(item))
						{
							sensorIdDict.Remove(item);
							// Items and dictionary keys are the same strings, so IndexOf finds the
							// entry that matches the key just removed.
							int index = cbeDriverList.Properties.Items.IndexOf(item);
							cbeDriverList.Properties.Items.RemoveAt(index);
						}
					}
				}
			}
			else
			{
				// This branch assumes the combo and sensorIdDict are empty; it adds without
				// checking for duplicates.
				foreach (string item in sensorBasesDict.Keys)
				{
					string sensorInfo = sensorBasesDict[item].GetSensorInfo();
					if (!string.IsNullOrEmpty(sensorInfo))
					{
						cbeDriverList.Properties.Items.Add(item);
						sensorIdDict.Add(item, sensorInfo);
					}
				}
			}
			if (cbeDriverList.Properties.Items.Count < 1)
			{
				cbeDriverList.Text = I18N.I18N._("无设备连接");
				peConnectionState.Image = Resources.DisConnect;
				return;
			}
			if (cbeDriverList.SelectedIndex < 0)
			{
				// Picking index 0 raises SelectedIndexChanged, which cancels any armed scan and
				// calls StartScan for the first listed sensor.
				cbeDriverList.SelectedIndex = 0;
			}
			peConnectionState.Image = Resources.Connect;
		}

		/// <summary>
		/// Arms one acquisition on the selected sensor; each completed scan reaches ScanComplete,
		/// which calls this again to stay armed.
		/// </summary>
		private void StartScan()
		{
			if (cbeDriverList.Properties.Items.Count > 0)
			{
				// The selection is recorded before the call so ScanComplete and GetLvImageHeader
				// know which sensor's size and correction apply.
				currentSensorName = cbeDriverList.SelectedItem.ToString();
				if (sensorBasesDict.ContainsKey(currentSensorName))
				{
					sensorBasesDict[currentSensorName].GetXrayImage(sensorIdDict[currentSensorName]);
				}
			}
		}

		/// <summary>
		/// Handles a finished scan from a sensor driver. A false result is dropped and the sensor
		/// is not re-armed. The rest runs on the UI thread because it touches controls and the
		/// shared image list. datas must hold no more than width times height of the matching
		/// sensor record, since it is copied into a buffer of that size.
		/// </summary>
		private unsafe void ScanComplete(bool result, ushort[] datas)
		{
			if (!result)
			{
				return;
			}
			BeginInvoke(new Action(() =>
			{
				if (!currentControl.CanImport())
				{
					XtraMessageBox.Show(I18N.I18N._("请先选择图像框再导入"));
					// When no target frame is selected the scan is discarded and the sensor
					// re-armed, so the next exposure can be used.
					StartScan();
				}
				else
				{
					// A new head entry is inserted unless this is single mode and the head entry
					// has no Path yet; that pathless entry is reused, so repeated failed attempts
					// do not pile up placeholders.
					if (DentitionData.DentitionImages.Count == 0 || cbePhotoMode.SelectedIndex != 0 || !string.IsNullOrEmpty(DentitionData.DentitionImages[0].Path))
					{
						DentitionData.DentitionImages.Insert(0, new DentitionImage
						{
							Id = DateTime.Now.ToString("yyyyMMddHHmmssffff"),
							Index = 0,
							IsInGrid = (cbePhotoMode.SelectedIndex == 0),
							Pos = new List<int>(),
							SrcImage = IntPtr.Zero,
							SrcWidth = 0,
							SrcHeight = 0,
							IsSwap = false
						});
						// Only the very first single-mode image copies the currently ticked teeth;
						// later images get their positions elsewhere.
						if (DentitionData.DentitionImages.Count() == 1 && cbePhotoMode.SelectedIndex == 0)
						{
							DentitionData.DentitionImages[0].Pos = permanentDentitionControl1.GetCheckPoses();
						}
					}
					CLI.DentalFilmProcessor dentalFilmProcessor = new CLI.DentalFilmProcessor();
					LvDbSensor lvDbSensor = sensorList.Find(x => x.SensorType.ToString() == currentSensorName);
					DentitionData.DentitionImages[0].SrcWidth = lvDbSensor.Width;
					DentitionData.DentitionImages[0].SrcHeight = lvDbSensor.Height;
					// Two bytes per 16-bit pixel; a 1000 by 1500 sensor needs 3,000,000 bytes. The
					// buffer lives until FormClosing frees it, and calibration failures below free
					// it themselves.
					DentitionData.DentitionImages[0].SrcImage = Marshal.AllocHGlobal(DentitionData.DentitionImages[0].SrcWidth * DentitionData.DentitionImages[0].SrcHeight * 2);
					ushort* ptr = (ushort*)DentitionData.DentitionImages[0].SrcImage.ToPointer();
					for (int i = 0; i < datas.Length; i++)
					{
						ptr[i] = datas[i];
					}
					// Only the HDR sensor gets offset, gain and pixel-map correction, using the
					// first file in "Calibration File" whose name contains each keyword.
					if (currentSensorName == LvSensorType.LvHDRSensor.ToString())
					{
						string calibrationDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Calibration File");
						if (!Directory.Exists(calibrationDir))
						{
							XtraMessageBox.Show(I18N.I18N._("未找到校准文件！"));
							Marshal.FreeHGlobal(DentitionData.DentitionImages[0].SrcImage);
							DentitionData.DentitionImages[0].SrcImage = IntPtr.Zero;
							return;
						}
						else
						{
							string[] files = Directory.GetFiles(calibrationDir);
							string offsetFile = files.FirstOrDefault(x => x.Contains("Offset"));
							string gainFile = files.FirstOrDefault(x => x.Contains("Gain"));
							string pixelMapFile = files.FirstOrDefault(x => x.Contains("Pixel"));
							if (string.IsNullOrEmpty(offsetFile) || string.IsNullOrEmpty(gainFile) || string.IsNullOrEmpty(pixelMapFile))
							{
								XtraMessageBox.Show(I18N.I18N._("缺少校准文件！"));
								Marshal.FreeHGlobal(DentitionData.DentitionImages[0].SrcImage);
								DentitionData.DentitionImages[0].SrcImage = IntPtr.Zero;
								return;
							}
							else
							{
								dentalFilmProcessor.LvSetOffsetFileName(offsetFile);
								dentalFilmProcessor.LvSetGainFileName(gainFile);
								dentalFilmProcessor.LvSetPixelMapFileName(pixelMapFile);
								dentalFilmProcessor.LvProcessDentalFilm(DentitionData.DentitionImages[0].SrcImage, lvDbSensor.Width, lvDbSensor.Height, 1);
							}
						}
					}
					// When the image is rotated a quarter turn its width and height trade places.
					// swapXY tells the DICOM header this, and IsSwap records it so later buttons
					// and FormClosing pass the dimensions in the right order.
					bool swapXY = false;
					switch (currentControl.rotateType)
					{
					case RotateType.Left:
						// A quarter turn followed by a flip done with the swapped dimensions; the
						// second call must use height then width because the buffer is already
						// rotated.
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcWidth, DentitionData.DentitionImages[0].SrcHeight, RotateFlipType.Rotate270FlipNone);
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcHeight, DentitionData.DentitionImages[0].SrcWidth, RotateFlipType.RotateNoneFlipX);
						DentitionData.DentitionImages[0].IsSwap = !DentitionData.DentitionImages[0].IsSwap;
						swapXY = true;
						break;
					case RotateType.Right:
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcWidth, DentitionData.DentitionImages[0].SrcHeight, RotateFlipType.Rotate90FlipNone);
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcHeight, DentitionData.DentitionImages[0].SrcWidth, RotateFlipType.RotateNoneFlipX);
						DentitionData.DentitionImages[0].IsSwap = !DentitionData.DentitionImages[0].IsSwap;
						swapXY = true;
						break;
					case RotateType.VertFlip:
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcWidth, DentitionData.DentitionImages[0].SrcHeight, RotateFlipType.RotateNoneFlipX);
						break;
					case RotateType.HoriFlip:
						ImageTransform.Flip(DentitionData.DentitionImages[0].SrcImage, DentitionData.DentitionImages[0].SrcWidth, DentitionData.DentitionImages[0].SrcHeight, RotateFlipType.Rotate180FlipX);
						break;
					}
					// The transformed pixels are copied back into datas because SaveToLVDicom
					// writes from the managed array, not from the unmanaged buffer.
					ushort* resultPtr = (ushort*)DentitionData.DentitionImages[0].SrcImage.ToPointer();
					for (int i = 0; i < datas.Length; i++)
					{
						datas[i] = resultPtr[i];
					}
					// Tooth positions are saved as a comma list taken from the current tick boxes,
					// for example "11,12".
					if (!SaveToLVDicom(IntToStr(permanentDentitionControl1.GetCheckPoses()), datas, out var dataItem, swapXY))
					{
						XtraMessageBox.Show("保存Dicom失败");
					}
					else
					{
						string[] dcmFiles = Directory.GetFiles(dataItem.LocalPath, "*.dcm", SearchOption.TopDirectoryOnly);
						if (dcmFiles != null && dcmFiles.Length != 0)
						{
							DentitionData.DentitionImages[0].DcmPath = dcmFiles[0];
						}
						// The thumbnail is generated next to the DICOM file. Path is set only if
						// thumbnail.jpg then exists, so a missing thumbnail leaves the entry
						// pathless and reusable.
						GenDcmThumbnail.Process(dcmFiles[0]);
						directoryPath = dataItem.LocalPath;
						string thumbnailPath = Path.Combine(dataItem.LocalPath, "thumbnail.jpg");
						if (File.Exists(thumbnailPath))
						{
							DentitionData.DentitionImages[0].Path = thumbnailPath;
							DentitionData.DentitionImages[0].Thumbnail = ImageHelper.ReadImageFile(thumbnailPath);
							DentitionData.DentitionImages[0].DcmPath = dcmFiles[0];
							switch (cbePhotoMode.SelectedIndex)
							{
							case 0:
								DentitionData.DentitionImages[0].TypeIndex = 0;
								singlePhotoControl.GetImageList();
								break;
							case 1:
								occlusalFlapDataItems.Add(dataItem);
								dataItem.SequenceID = occlusalFlapSequence.Id;
								DentitionData.DentitionImages[0].TypeIndex = 1;
								// Mode 1 maps the selected slot to tooth positions with an offset
								// of -1 and mode 2 with +3. DragIndexChanged uses the same
								// offsets, and they must stay in step.
								DentitionData.DentitionImages[0].Pos = TeethPosition.GetPosList(occlusalFlapControl.SelectedIndex - 1);
								occlusalFlapControl.GetImage(DentitionData.DentitionImages[0]);
								break;
							case 2:
								wholeMouthApexDataItems.Add(dataItem);
								dataItem.SequenceID = wholeMouthApexSequence.Id;
								DentitionData.DentitionImages[0].TypeIndex = 2;
								DentitionData.DentitionImages[0].Pos = TeethPosition.GetPosList(wholeMouthApexControl.SelectedIndex + 3);
								wholeMouthApexControl.GetImage(DentitionData.DentitionImages[0]);
								break;
							}
							// Only sequence modes store a position in the sequence; Index is
							// expected to be set by the control's GetImage call just above.
							if (cbePhotoMode.SelectedIndex > 0)
							{
								dataItem.SequenceIndex = DentitionData.DentitionImages[0].Index;
							}
							string studyUID = dataItem.StudyUID;
							// The patient is re-read through this session and attached to the
							// item, so the new data item refers to a patient tracked by this
							// session.
							ILvPatient lvPatient = dbSession.Patients.Query(p => p.Id == currentPatient.Id).First();
							dataItem.RefPatient = lvPatient as LvDbPatient;
							dbSession.DataItems.Add(dataItem);
							dbSession.SaveChanges();
							// The database id is read back through the unique StudyUID after
							// SaveChanges. Drag handling and FormClosing match images to data
							// items by this id.
							DentitionData.DentitionImages[0].DataItemId = (dbSession.DataItems.Query(i => i.StudyUID == studyUID).FirstOrDefault() as LvDbDataItem).Id;
						}
						// Re-arming and locking the mode selector happen only after a successful
						// save; the mode stays locked for the rest of the form's life.
						StartScan();
						cbePhotoMode.Enabled = false;
						if (result)
						{
							tpImageEdit.Rows[1].Height = 26f;
							StartTiming();
						}
					}
				}
			}));
		}

		/// <summary>
		/// Builds the header for the DICOM writer from the current patient, the label texts and the
		/// armed sensor's size. With swapXY the header's nx and ny take height and width, matching
		/// a buffer rotated by a quarter turn. Only the HDR sensor sets pixel spacing and a
		/// histogram range; other sensors keep the header defaults.
		/// </summary>
		private LvImageHeader GetLvImageHeader(bool swapXY = false)
		{
			LvImageHeader lvImageHeader = new LvImageHeader();
			SmartVParameters smartVParameters = new SmartVParameters();
			LvDbSensor lvDbSensor = sensorList.Find(x => x.SensorType.ToString() == currentSensorName);
			smartVParameters.PatientUID = currentPatient.Uid;
			smartVParameters.PatientName = currentPatient.Name;
			smartVParameters.PatientBirth = currentPatient.BirthDay;
			smartVParameters.PatientIsMale = currentPatient.Gender == LvPatientGender.Male;
			smartVParameters.Doctor = labelDoctor.Text.Replace(" ", "");
			smartVParameters.Operator = labelTechnician.Text.Replace(" ", "");
			smartVParameters.ScanType = GeneralScanType.Smartv_DentalFilm;
			smartVParameters.Height = lvDbSensor.Height;
			smartVParameters.Width = lvDbSensor.Width;
			smartVParameters.CellPhone = currentPatient.CellPhone;
			lvImageHeader.PatientInfo = smartVParameters;
			if (swapXY)
			{
				lvImageHeader.nx = lvDbSensor.Height;
				lvImageHeader.ny = lvDbSensor.Width;
			}
			else
			{
				lvImageHeader.nx = lvDbSensor.Width;
				lvImageHeader.ny = lvDbSensor.Height;
			}
			lvImageHeader.nz = 1;
			if (currentSensorName == LvSensorType.LvHDRSensor.ToString())
			{
				lvImageHeader.dx = lvImageHeader.dy = 0.01875f;
				lvImageHeader.HistMax = 4096f;
				lvImageHeader.HistMin = 0f;
			}
			lvImageHeader.IsMultipleFile = false;
			lvImageHeader.CheckTime = DateTime.Now;
			lvImageHeader.DataStorageType = LvDataStorageType.Local;
			lvImageHeader.DataType = LvDataType.DentalFilm;
			lvImageHeader.ScanType = GeneralScanType.Smartv_DentalFilm;
			lvImageHeader.PixelDataType = LvImageDataType.Uint16;
			return lvImageHeader;
		}

		/// <summary>
		/// Creates the database record for a capture, taking the identifiers and the folder from
		/// imageInfo; SaveToLVDicom calls it before writing, so the item exists even when the write
		/// fails.
		/// </summary>
		private LvDbDataItem GetDataItem(LvImageHeader header, LvImageInfo imageInfo)
		{
			LvDbDataItem lvDbDataItem = new LvDbDataItem();
			lvDbDataItem.Uid = Guid.NewGuid().ToString();
			lvDbDataItem.RefPatient = currentPatient as LvDbPatient;
			lvDbDataItem.Doctor = labelDoctor.Text.Replace(" ", "");
			lvDbDataItem.Operator = labelTechnician.Text.Replace(" ", "");
			lvDbDataItem.StudyUID = imageInfo.StudyUID;
			lvDbDataItem.SeriesUID = imageInfo.SeriesUID;
			lvDbDataItem.ImageUID = imageInfo.ImageUID;
			lvDbDataItem.ScanType = header.ScanType;
			lvDbDataItem.DataType = LvDataType.DentalFilm;
			lvDbDataItem.DataStorageType = LvDataStorageType.Local;
			lvDbDataItem.AccessionNO = imageInfo.AccessionNO;
			lvDbDataItem.LocalPath = imageInfo.SlicePath;
			lvDbDataItem.CreateTimeLong = lvDbDataItem.UpdateTimeLong = DateTime.Now.Ticks;
			lvDbDataItem.DataItemStatus = ItemStatus.Normal;
			return lvDbDataItem;
		}

		/// <summary>
		/// Writes one dental film DICOM into a fresh folder of the form
		/// root/PatientUID-0-ScanType/ticks. The new time-ticks folder keeps each capture in its
		/// own directory, which ScanComplete relies on when it takes the first .dcm file there.
		/// Returns the writer's success flag, and dataItem is set in both cases.
		/// </summary>
		public bool SaveToLVDicom(string toothPosition, ushort[] datas, out LvDbDataItem dataItem, bool swapXY = false)
		{
			LvImageHeader lvImageHeader = GetLvImageHeader(swapXY);
			string name = lvImageHeader.PatientInfo.PatientUID + "-0-" + (int)lvImageHeader.ScanType;
			string sliceSubDir = Path.Combine(config.SystemConfig.ScsRootDir, name, DateTime.Now.Ticks.ToString());
			LvImageInfo imageInfo = DicomUtils.GenerateID();
			imageInfo.DeviceNum = config.SystemConfig.EquipmentCode.ToString();
			imageInfo.SlicePath = sliceSubDir;
			imageInfo.ToothPosition = toothPosition;
			imageInfo.PreProcessAlgorithm = 1;
			dataItem = GetDataItem(lvImageHeader, imageInfo);
			return DataConvert.SaveDentalFilmDicomFile(lvImageHeader, datas, imageInfo);
		}

		protected override void WndProc(ref Message m)
		{
			// Any message whose WParam is 7 triggers a driver refresh, but at most once per 500
			// ms, since such messages can arrive in bursts.
			if (m.WParam.ToInt64() == 7)
			{
				if ((DateTime.Now - singleTriggerTime).TotalMilliseconds > 500)
				{
					GetDrivers();
					singleTriggerTime = DateTime.Now;
				}
			}
			base.WndProc(ref m);
			// 132 is WM_NCHITTEST; a caption hit (2) is turned into a client hit (1), so the
			// window cannot be dragged by its title bar.
			if (m.Msg == 132 && m.Result == (IntPtr)2)
			{
				m.Result = (IntPtr)1;
			}
		}

		/// <summary>
		/// Swaps the docked capture control to match the selected mode; the old one is hidden and
		/// removed, but it is kept in its field, so its state survives a later return.
		/// </summary>
		private void cbePhotoMode_TextChanged(object sender, EventArgs e)
		{
			if (currentControl != null)
			{
				currentControl.Visible = false;
				panelPhotoControls.Controls.Remove(currentControl);
			}
			switch (cbePhotoMode.SelectedIndex)
			{
			case 0:
				panelPhotoControls.Controls.Add(singlePhotoControl);
				singlePhotoControl.Dock = DockStyle.Fill;
				singlePhotoControl.Visible = true;
				currentControl = singlePhotoControl;
				break;
			case 1:
				panelPhotoControls.Controls.Add(occlusalFlapControl);
				occlusalFlapControl.Dock = DockStyle.Fill;
				occlusalFlapControl.Visible = true;
				currentControl = occlusalFlapControl;
				// Passing a null sender makes SelectImageChanged show the default teeth for the
				// control's selected slot with an empty preview.
				SelectImageChanged(null, null);
				break;
			case 2:
				panelPhotoControls.Controls.Add(wholeMouthApexControl);
				wholeMouthApexControl.Dock = DockStyle.Fill;
				wholeMouthApexControl.Visible = true;
				currentControl = wholeMouthApexControl;
				SelectImageChanged(null, null);
				break;
			}
		}

		/// <summary>
		/// Shows the image or slot a capture control has just selected. It also hides and stops the
		/// countdown, so a manual selection cancels any pending auto-advance. The sender type
		/// depends on the mode. Single mode sends an int index into the shared list. The sequence
		/// modes send a DentitionImage when the slot holds one, and anything else for an empty
		/// slot.
		/// </summary>
		private void SelectImageChanged(object sender, EventArgs e)
		{
			List<int> poses = new List<int>();
			tpImageEdit.Rows[1].Height = 0f;
			timerCircle.Enabled = false;
			switch (cbePhotoMode.SelectedIndex)
			{
			case 0:
			{
				// The single control is expected to send a valid list index; that index becomes
				// both the stored index and the source of currentImage.
				int imageIndex = (int)sender;
				poses = DentitionData.DentitionImages[imageIndex].Pos;
				permanentDentitionControl1.SetCheckEdits(poses);
				index = imageIndex;
				currentImage = DentitionData.DentitionImages[index];
				peImageEdit.Image = ImageHelper.ReadImageFile(currentImage.Path);
				break;
			}
			case 1:
			{
				if (sender is DentitionImage occlusalImage)
				{
					// Positions are read from the shared list entry with the same Id rather than
					// from the sender, so edits made through CheckEdit_EditValueChanged are shown.
					poses = DentitionData.DentitionImages.Find(i => i.Id == occlusalImage.Id).Pos;
					permanentDentitionControl1.SetCheckEdits(poses);
					currentImage = occlusalImage;
					peImageEdit.Image = ImageHelper.ReadImageFile(currentImage.Path);
				}
				else
				{
					permanentDentitionControl1.SetCheckEdits(TeethPosition.GetPosList(occlusalFlapControl.SelectedIndex - 1));
					currentImage = null;
					peImageEdit.Image = null;
				}
				break;
			}
			case 2:
			{
				if (sender is DentitionImage apexImage)
				{
					poses = DentitionData.DentitionImages.Find(i => i.Id == apexImage.Id).Pos;
					permanentDentitionControl1.SetCheckEdits(poses);
					currentImage = apexImage;
					peImageEdit.Image = ImageHelper.ReadImageFile(currentImage.Path);
				}
				else
				{
					permanentDentitionControl1.SetCheckEdits(TeethPosition.GetPosList(wholeMouthApexControl.SelectedIndex + 3));
					currentImage = null;
					peImageEdit.Image = null;
				}
				break;
			}
			}
		}

		/// <summary>
		/// Recomputes positions after a drag in a sequence control. The control is expected to have
		/// updated each image's Index already. Each moved image gets GetPosList(Index + offset),
		/// its data item's SequenceIndex is updated, and the tick boxes follow the first image. For
		/// example, a mode 1 image dropped at Index 2 gets GetPosList(1). A two-id list means two
		/// images traded places.
		/// </summary>
		private void DragIndexChanged(object sender, EventArgs e)
		{
			int posOffset = (cbePhotoMode.SelectedIndex == 1) ? -1 : 3;
			if (sender is List<string> ids)
			{
				int firstIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == ids[0]);
				if (ids.Count() == 2)
				{
					int secondIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == ids[1]);
					DentitionData.DentitionImages[firstIndex].Pos = TeethPosition.GetPosList(DentitionData.DentitionImages[firstIndex].Index + posOffset);
					SetRefItemsIndex(DentitionData.DentitionImages[firstIndex].DataItemId, DentitionData.DentitionImages[firstIndex].Index);
					DentitionData.DentitionImages[secondIndex].Pos = TeethPosition.GetPosList(DentitionData.DentitionImages[secondIndex].Index + posOffset);
					SetRefItemsIndex(DentitionData.DentitionImages[secondIndex].DataItemId, DentitionData.DentitionImages[secondIndex].Index);
					permanentDentitionControl1.SetCheckEdits(DentitionData.DentitionImages[firstIndex].Pos);
				}
				else
				{
					DentitionData.DentitionImages[firstIndex].Pos = TeethPosition.GetPosList(DentitionData.DentitionImages[firstIndex].Index + posOffset);
					SetRefItemsIndex(DentitionData.DentitionImages[firstIndex].DataItemId, DentitionData.DentitionImages[firstIndex].Index);
					permanentDentitionControl1.SetCheckEdits(DentitionData.DentitionImages[firstIndex].Pos);
				}
			}
			else
			{
				DentitionImage image = sender as DentitionImage;
				int imageIndex = DentitionData.DentitionImages.FindIndex(i => i.Id == image.Id);
				DentitionData.DentitionImages[imageIndex].Pos = TeethPosition.GetPosList(image.Index + posOffset);
				SetRefItemsIndex(DentitionData.DentitionImages[imageIndex].DataItemId, DentitionData.DentitionImages[imageIndex].Index);
				permanentDentitionControl1.SetCheckEdits(DentitionData.DentitionImages[imageIndex].Pos);
			}
		}

		/// <summary>
		/// Toggles one tooth in the Pos list of the image selected in the current control, using
		/// the index reported by the clicked tooth control. Clicks that do not come from a tooth
		/// control, or that come while no listed image is selected, change nothing.
		/// </summary>
		public void CheckEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!(sender is DentitionBaseControl))
			{
				return;
			}
			string id = string.Empty;
			int checkedIndex = (sender as DentitionBaseControl).GetIndex();
			switch (cbePhotoMode.SelectedIndex)
			{
			case 0:
				id = singlePhotoControl.SelectedId;
				break;
			case 1:
				id = occlusalFlapControl.SelectedId;
				break;
			case 2:
				id = wholeMouthApexControl.SelectedId;
				break;
			}
			if (DentitionData.DentitionImages.Find(i => i.Id == id) == null)
			{
				return;
			}
			int index = DentitionData.DentitionImages.FindIndex(i => i.Id == id);
			if (DentitionData.DentitionImages[index].Pos.Exists(i => i == checkedIndex))
			{
				DentitionData.DentitionImages[index].Pos.Remove(checkedIndex);
			}
			else if (!string.IsNullOrEmpty(id))
			{
				DentitionData.DentitionImages[index].Pos.Add(checkedIndex);
			}
		}

		/// <summary>
		/// Updates the in-memory data item with the given id in whichever sequence list holds it.
		/// Ids are not shared between the lists, so the first match ends the search.
		/// </summary>
		private void SetRefItemsIndex(long dataItemId, int sequenceIndex)
		{
			LvDbDataItem lvDbDataItem = occlusalFlapDataItems.Find(i => i.Id == dataItemId);
			if (lvDbDataItem != null)
			{
				lvDbDataItem.SequenceIndex = sequenceIndex;
				return;
			}
			lvDbDataItem = wholeMouthApexDataItems.Find(i => i.Id == dataItemId);
			if (lvDbDataItem != null)
			{
				lvDbDataItem.SequenceIndex = sequenceIndex;
			}
		}

		/// <summary>
		/// Starts the post-capture countdown unless no mode is chosen, or single mode reports an
		/// unused image. The timer is not given an interval here, so it ticks at the Windows Forms
		/// default of 100 ms.
		/// </summary>
		public void StartTiming()
		{
			if (cbePhotoMode.SelectedIndex < 0)
			{
				XtraMessageBox.Show(I18N.I18N._("请先选择拍摄模式！"));
			}
			else if (cbePhotoMode.SelectedIndex == 0 && singlePhotoControl.CheckNull())
			{
				XtraMessageBox.Show(I18N.I18N._("已有未使用的预读图像"));
			}
			else
			{
				timingNum = 0;
				pbcTiming.Position = 0;
				pbcTiming.Properties.Maximum = delaySecond * 10;
				timerCircle.Enabled = true;
			}
		}

		/// <summary>
		/// Ticks count up from 0 past the maximum: with a maximum of 20, ticks 1 to 21 move the bar
		/// through 0 to 20 and tick 22 ends the countdown. At the end it hides the bar, stops the
		/// timer and advances the active control's selection to the next frame.
		/// </summary>
		private void timerCircle_Tick(object sender, EventArgs e)
		{
			if (timingNum > pbcTiming.Properties.Maximum)
			{
				tpImageEdit.Rows[1].Height = 0f;
				timerCircle.Enabled = false;
				cbePhotoMode.Enabled = false;
				switch (cbePhotoMode.SelectedIndex)
				{
				case 0:
					singlePhotoControl.SelectNext();
					break;
				case 1:
					occlusalFlapControl.SelectNext();
					break;
				case 2:
					wholeMouthApexControl.SelectNext();
					break;
				}
			}
			else
			{
				pbcTiming.Position = timingNum;
				timingNum++;
			}
		}

		/// <summary>
		/// Maps the current control's selected Id to its position in the shared list. It returns 0
		/// when nothing is selected and -1 when the Id is not in the list.
		/// </summary>
		private int GetIndex()
		{
			int result = 0;
			string selectedId = string.Empty;
			switch (cbePhotoMode.SelectedIndex)
			{
			case 0:
				selectedId = singlePhotoControl.SelectedId;
				break;
			case 1:
				selectedId = occlusalFlapControl.SelectedId;
				break;
			case 2:
				selectedId = wholeMouthApexControl.SelectedId;
				break;
			}
			if (!string.IsNullOrEmpty(selectedId))
			{
				result = DentitionData.DentitionImages.FindIndex(i => i.Id == selectedId);
			}
			return result;
		}

		/// <summary>
		/// Joins positions with commas and no trailing comma: [11, 12, 13] gives "11,12,13", and an
		/// empty list gives an empty string.
		/// </summary>
		private string IntToStr(List<int> list)
		{
			if (list == null)
			{
				return string.Empty;
			}
			string text = string.Empty;
			foreach (int item in list)
			{
				text = text + item + ",";
			}
			if (!string.IsNullOrEmpty(text))
			{
				text = text.Remove(text.Count() - 1);
			}
			return text;
		}

		/// <summary>
		/// Reverse of IntToStr; any part that is not an integer, such as "11,x", makes the whole
		/// result null, as does an empty input.
		/// </summary>
		private List<int> StrToInt(string str)
		{
			if (!string.IsNullOrEmpty(str))
			{
				List<int> list = new List<int>();
				List<string> poss = str.Split(',').ToList();
				try
				{
					poss.ForEach(i =>
					{
						list.Add(int.Parse(i));
					});
				}
				catch (Exception)
				{
					return null;
				}
				return list;
			}
			return null;
		}

		/// <summary>
		/// Rotates the shown image a quarter turn counter-clockwise in both places it lives: the
		/// thumbnail file on disk and the unmanaged pixel buffer later written back to DICOM on
		/// close. The buffer is passed with its current dimensions, height first when IsSwap is
		/// set, and IsSwap is then toggled. CheckSize skips entries whose buffer was never filled,
		/// which have width and height 0.
		/// </summary>
		private void btnTurnLeft_Click(object sender, EventArgs e)
		{
			if (peImageEdit.Image != null)
			{
				string path = currentImage.Path;
				Bitmap bitmap = ImageHelper.ReadImageFile(path);
				bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
				SaveImage(path, bitmap);
				// The list entry is found through the control's selected Id, not through
				// currentImage; both are expected to name the same image.
				int index = GetIndex();
				DentitionImage dentitionImage = DentitionData.DentitionImages[index];
				if (CheckSize(dentitionImage))
				{
					if (dentitionImage.IsSwap)
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcHeight, dentitionImage.SrcWidth, RotateFlipType.Rotate270FlipNone);
					}
					else
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcWidth, dentitionImage.SrcHeight, RotateFlipType.Rotate270FlipNone);
					}
					dentitionImage.IsSwap = !dentitionImage.IsSwap;
				}
			}
		}

		/// <summary>
		/// Same as the left turn but clockwise; two right turns bring IsSwap back to its starting
		/// value.
		/// </summary>
		private void btnTurnRight_Click(object sender, EventArgs e)
		{
			if (peImageEdit.Image != null)
			{
				string path = currentImage.Path;
				Bitmap bitmap = ImageHelper.ReadImageFile(path);
				bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
				SaveImage(path, bitmap);
				int index = GetIndex();
				DentitionImage dentitionImage = DentitionData.DentitionImages[index];
				if (CheckSize(dentitionImage))
				{
					if (dentitionImage.IsSwap)
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcHeight, dentitionImage.SrcWidth, RotateFlipType.Rotate90FlipNone);
					}
					else
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcWidth, dentitionImage.SrcHeight, RotateFlipType.Rotate90FlipNone);
					}
					dentitionImage.IsSwap = !dentitionImage.IsSwap;
				}
			}
		}

		/// <summary>
		/// Mirrors the thumbnail file and the pixel buffer; a flip keeps the shape, so IsSwap is
		/// read for the dimension order but not changed.
		/// </summary>
		private void btnHorizontalFlip_Click(object sender, EventArgs e)
		{
			if (peImageEdit.Image != null)
			{
				string path = currentImage.Path;
				Bitmap bitmap = ImageHelper.ReadImageFile(path);
				bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
				SaveImage(path, bitmap);
				int index = GetIndex();
				DentitionImage dentitionImage = DentitionData.DentitionImages[index];
				if (CheckSize(dentitionImage))
				{
					if (dentitionImage.IsSwap)
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcHeight, dentitionImage.SrcWidth, RotateFlipType.RotateNoneFlipX);
					}
					else
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcWidth, dentitionImage.SrcHeight, RotateFlipType.RotateNoneFlipX);
					}
				}
			}
		}

		/// <summary>
		/// Rotate180FlipX is applied to both the thumbnail and the buffer; as with the horizontal
		/// flip, IsSwap is left unchanged.
		/// </summary>
		private void btnVerticalFlip_Click(object sender, EventArgs e)
		{
			if (peImageEdit.Image != null)
			{
				string path = currentImage.Path;
				Bitmap bitmap = ImageHelper.ReadImageFile(path);
				bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
				SaveImage(path, bitmap);
				int index = GetIndex();
				DentitionImage dentitionImage = DentitionData.DentitionImages[index];
				if (CheckSize(dentitionImage))
				{
					if (dentitionImage.IsSwap)
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcHeight, dentitionImage.SrcWidth, RotateFlipType.Rotate180FlipX);
					}
					else
					{
						ImageTransform.Flip(dentitionImage.SrcImage, dentitionImage.SrcWidth, dentitionImage.SrcHeight, RotateFlipType.Rotate180FlipX);
					}
				}
			}
		}

		/// <summary>
		/// True only when both source dimensions are at least 1, meaning a buffer was allocated and
		/// filled for this image.
		/// </summary>
		private bool CheckSize(DentitionImage image)
		{
			if (image.SrcWidth >= 1)
			{
				return image.SrcHeight >= 1;
			}
			return false;
		}

		/// <summary>
		/// Replaces the file at path with a redrawn copy of image, then refreshes the preview, the
		/// matching list entry's Thumbnail and the active control. The old file is deleted first,
		/// and the new bitmap is drawn from a copy of the source at the same size. Any exception is
		/// caught and ignored; the finally block disposes the Graphics if it was created.
		/// </summary>
		public void SaveImage(string path, Bitmap image)
		{
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			Graphics graphics = null;
			try
			{
				int width = image.Width;
				int height = image.Height;
				Bitmap bitmap = new Bitmap(width, height);
				graphics = Graphics.FromImage(bitmap);
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				using (Bitmap copy = new Bitmap(image))
				{
					graphics.DrawImage(copy, new Rectangle(0, 0, width, height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
				}
				graphics.Dispose();
				bitmap.Save(path);
				bitmap.Dispose();
				peImageEdit.Image = image;
				// GetIndex picks the entry, so the selected image in the active control must be
				// the one just edited.
				DentitionData.DentitionImages[GetIndex()].Thumbnail = ImageHelper.ReadImageFile(path);
				currentControl.RefreshImage();
			}
			catch
			{
			}
			finally
			{
				graphics?.Dispose();
			}
		}

		/// <summary>
		/// Only images with a thumbnail path are reported, which skips pathless single-mode
		/// placeholders. Setting DialogResult closes the form when it is shown as a dialog, which
		/// leads to FormClosing.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			foreach (DentitionImage item in DentitionData.DentitionImages.Where(i => !string.IsNullOrEmpty(i.Path)))
			{
				SaveItem saveItem = new SaveItem
				{
					DataItemId = item.DataItemId,
					Index = item.Index,
					Poses = IntToStr(item.Pos)
				};
				SaveHandler?.Invoke(saveItem, null);
			}
			DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// Any change of driver first cancels the armed scan on the previous sensor and then arms
		/// the newly selected one.
		/// </summary>
		private void cbeDriverList_SelectedIndexChanged(object sender, EventArgs e)
		{
			CancelLastScan();
			StartScan();
		}

		/// <summary>
		/// Aborts the armed scan and clears currentSensorName. The HDR sensor is always aborted.
		/// IntraoralX is aborted only while its USB device is still present. Other sensor types are
		/// just forgotten.
		/// </summary>
		private void CancelLastScan()
		{
			if (!string.IsNullOrEmpty(currentSensorName))
			{
				if (currentSensorName == LvSensorType.LvHDRSensor.ToString())
				{
					sensorBasesDict[currentSensorName].AbortScan();
				}
				else if (currentSensorName == LvSensorType.LvIntraoralX.ToString() && USBDevicesHelper.IsSensorConnected(USBDevicesHelper.HamamatsuSensorName))
				{
					sensorBasesDict[currentSensorName].AbortScan();
				}
				currentSensorName = null;
			}
		}

		/// <summary>
		/// Finishes the session on close. Data items whose images are still flagged IsInGrid are
		/// dropped from the sequence lists. Each sequence with at least one image at Index above -1
		/// is stored with a thumbnail. Every image's DICOM is then rewritten from its current
		/// buffer and positions, so rotations and tooth edits made in the form reach the file. Each
		/// buffer is freed, and any armed scan is cancelled last.
		/// </summary>
		private void FrmDentalFilmColletion_FormClosing(object sender, FormClosingEventArgs e)
		{
			DentitionData.DentitionImages.ForEach(i =>
			{
				if (i.IsInGrid)
				{
					if (i.TypeIndex == 1)
					{
						occlusalFlapDataItems.RemoveAll(d => d.Id == i.DataItemId);
					}
					else if (i.TypeIndex == 2)
					{
						wholeMouthApexDataItems.RemoveAll(d => d.Id == i.DataItemId);
					}
				}
			});
			IDentalFilmAdapter dentalFilmAdapterInstance = DbAdapterFactory.GetDentalFilmAdapterInstance();
			List<LvDentalSequence> sequences = new List<LvDentalSequence>();
			if (DentitionData.DentitionImages.Find(i => i.TypeIndex == 1 && i.Index > -1) != null)
			{
				occlusalFlapDataItems.ForEach(i =>
				{
					// Each remaining mode 1 data item must still have an image with its id in the
					// list, since Find's result is used directly.
					int index = DentitionData.DentitionImages.Find(p => p.DataItemId == i.Id).Index;
					i.SequenceIndex = index;
				});
				occlusalFlapSequence.RefDataItems = occlusalFlapDataItems;
				CaptureSequenceThumbnail(occlusalFlapSequence);
				sequences.Add(occlusalFlapSequence);
				dentalFilmAdapterInstance.UpdateDentalSequence(occlusalFlapSequence);
			}
			if (DentitionData.DentitionImages.Find(i => i.TypeIndex == 2 && i.Index > -1) != null)
			{
				wholeMouthApexSequence.RefDataItems = wholeMouthApexDataItems;
				CaptureSequenceThumbnail(wholeMouthApexSequence);
				sequences.Add(wholeMouthApexSequence);
				dentalFilmAdapterInstance.UpdateDentalSequence(wholeMouthApexSequence);
			}
			foreach (DentitionImage image in DentitionData.DentitionImages)
			{
				if (image.IsSwap)
				{
					// A swapped buffer is written with height and width exchanged so the stored
					// dimensions match the rotated pixels.
					DataConvert.ReSaveDentalFilmDicomFile(image.DcmPath, image.SrcImage, IntToStr(image.Pos), image.SrcHeight, image.SrcWidth);
				}
				else
				{
					DataConvert.ReSaveDentalFilmDicomFile(image.DcmPath, image.SrcImage, IntToStr(image.Pos), image.SrcWidth, image.SrcHeight);
				}
				ThumbnailHelper.GenThumbnail(Interface.FilePath.ItemPath.DcmItemPath.GetImagePathFrom(Path.GetDirectoryName(image.DcmPath)));
				Marshal.FreeHGlobal(image.SrcImage);
			}
			CancelLastScan();
		}

		/// <summary>
		/// Screenshots the sequence into a jpg in the parent of the last capture folder, which is
		/// root/PatientUID-0-ScanType, and records the path on the sequence. It relies on
		/// directoryPath, which is set only after a successful capture.
		/// </summary>
		private void CaptureSequenceThumbnail(ILvDentalSequence sequence)
		{
			Bitmap bitmap = ScreenShotUtility.CaptureSequenceImage(sequence);
			// The file name comes from the current time down to milliseconds, so the two sequences
			// saved in one close get distinct names unless both fall in the same millisecond.
			string thumbnailPath = Path.Combine(Path.GetDirectoryName(directoryPath), DateTime.Now.ToString("yyMMddhhmmssfff") + ".jpg");
			sequence.ThumbnailPath = thumbnailPath;
			bitmap.Save(thumbnailPath);
		}
	}
}
