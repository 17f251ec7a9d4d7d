/*
 * Declares small nested data holders used by the root form, plus a lookup table that maps editor
 * form and control types to identifier strings. HelpTable builds its whole list once in its
 * constructor, and Find scans that list in insertion order, returning the first identifier whose
 * type matches. Where a type is added more than once, the earliest row is the one that answers.
 * The other nested classes are field bags with no behavior of their own; their fields hold the
 * declared defaults (-1, empty string, false or null) or the type default until the code that
 * creates them assigns values.
 */
using System;
using System.Xml.Serialization;
using System.Management;
using System.Security.Principal;
using System.Collections.Generic;
using System.Data.Common;
using System.Resources;
using System.Diagnostics.SymbolStore;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DXStudio.Instruments;
using DXStudio.Instruments.Scene;
using DXStudio.Instruments.Director;
using DXStudio.Instruments.Properties;
using DXStudio.Instruments.CodePad;
using DXStudio.Instruments.ObjectProperties3D;
using DotNetBarRefEng = DevComponents.DotNetBar;

namespace DXStudio
{
	public partial class DXStudioRootForm : Form, IMessageFilter
	{
		#region ** Internal classes

		/// <summary>
		/// Pairs a DXWarningType with a title string. The parameterless constructor sets nothing,
		/// so both fields keep their type defaults until a caller assigns them, for example through
		/// an object initializer.
		/// </summary>
		public class DXWarning
		{
			public DXWarningType type;
			public string title;

			public DXWarning()
			{
			}
		}

		/// <summary>
		/// Private to the root form. It groups a process id, a folder path, a TransferCallback, a
		/// flag and a DiskEditEntry, so these values can be held together in one object rather than
		/// passed around separately.
		/// </summary>
		private class WatchForAbort
		{
			/// <summary>
			/// Starts at -1, the same starting value as DiskEditEntry.processid, so one test
			/// against -1 covers both classes.
			/// </summary>
			public int processid = -1;
			/// <summary>
			/// Initialized to string.Empty rather than left null, so string members such as Length
			/// can be used on a fresh instance without a null check.
			/// </summary>
			public string folder = string.Empty;
			public TransferCallback callback = null;
			public bool del = false;
			/// <summary>
			/// Null until assigned; when set, it links this watcher to a DiskEditEntry, whose own
			/// processid and editfile are separate from the fields here.
			/// </summary>
			public DiskEditEntry diskeditentry = null;
		}

		/// <summary>
		/// Bundles two source strings with an ObjectDef3D reference. fullsrc and script have no
		/// initializer, so they are null on a new instance.
		/// </summary>
		public class ScriptInfo
		{
			public string fullsrc;
			public string script;
			/// <summary>
			/// The explicit null matches the default a reference field already gets, so the value
			/// stays null until a caller sets it.
			/// </summary>
			public ObjectDef3D od = null;
		}

		/// <summary>
		/// Pairs an AddMode value with a string named loadfrom; neither field is initialized, so
		/// loadfrom starts as null.
		/// </summary>
		public class LastLoadForAddMode
		{
			public AddMode addmode;
			public string loadfrom;
		}

		/// <summary>
		/// Holds a process id, a file path, a flag and a MemoryPackEntry as one record.
		/// </summary>
		public class DiskEditEntry
		{
			/// <summary>
			/// -1 is the starting value, as in WatchForAbort.processid.
			/// </summary>
			public int processid = -1;
			/// <summary>
			/// Empty rather than null, so string operations on a fresh entry do not throw.
			/// </summary>
			public string editfile = string.Empty;
			public bool editdirect = false;
			/// <summary>
			/// No initializer, so this is null until assigned.
			/// </summary>
			public MemoryPackEntry mpe;
		}

		/// <summary>
		/// One row of HelpTable. The constructor copies both arguments unchanged, without checks.
		/// Every row added in HelpTable's constructor uses typeof(...) and a string literal, so no
		/// row there has a null type or id.
		/// </summary>
		public class HelpTableEntry
		{
			public Type type;
			public string guid;

			public HelpTableEntry( Type type, string guid )
			{
				this.type = type;
				this.guid = guid;
			}
		}

		/// <summary>
		/// Maps a Type to an identifier string through a list that is only appended to, and only
		/// inside the constructor. Because Find returns the first match, the order of the addEntry
		/// calls is the priority order: moving a later row above an earlier row for the same type
		/// changes what Find returns.
		/// </summary>
		public class HelpTable
		{
			/// <summary>
			/// The table's only state. It is filled entirely in the constructor and never cleared
			/// or sorted afterward, so its order is exactly the order of the addEntry calls below.
			/// </summary>
			List<HelpTableEntry> entries;

			public HelpTable()
			{
				// The list must exist before the first addEntry call; addEntry dereferences it,
				// and any call made before this line would throw NullReferenceException.
				entries = new List<HelpTableEntry>();

				//root
				addEntry( typeof(DXStudioRootForm), "wikihome" );

				//source code editor framework
				addEntry( typeof(SourceEditForm), "scriptreference" );

				//scene editors
				addEntry( typeof(SceneEdit2DForm), "fd17560f-1817-4de7-a237-1f564a2a835d" );
				// Both scene editor types share one identifier. That is allowed because rows are
				// keyed by type only, so several types may map to the same string.
				addEntry( typeof(SceneEdit3DForm), "fd17560f-1817-4de7-a237-1f564a2a835d" );

				//director
				addEntry( typeof(NewSceneForm), "7f95a958-ca36-426d-aa87-d99b36251f87" );
				// These two types also appear in the dialogs section with different identifiers,
				// but these rows come first. Find(typeof(EditAnimationsForm)) therefore returns
				// the value given here.
				addEntry( typeof(EditSequencesForm), "5a1089d0-5b1c-45c4-8e3f-01b1f5fd6e6a" );
				addEntry( typeof(EditAnimationsForm), "5a1089d0-5b1c-45c4-8e3f-01b1f5fd6e6a" );
				// DataSourceForm and the two Director data controls share one identifier. The
				// later rows for these types in the dialogs and controls sections never answer a
				// lookup while these stay above them.
				addEntry( typeof(DataSourceForm), "e23f9d01-22ba-40d6-bcdb-70bfa0d0a3e6" );
				addEntry( typeof(DirectorDataSourcesControl), "e23f9d01-22ba-40d6-bcdb-70bfa0d0a3e6" );
				addEntry( typeof(DirectorDataSetsControl), "e23f9d01-22ba-40d6-bcdb-70bfa0d0a3e6" );

				//output
				addEntry( typeof(BuildHTMLForm), "9606353d-1fb9-42ed-b300-fd94fab75d09" );
				// Lookups for BuildEXEForm stop at this row.
				addEntry( typeof(BuildEXEForm), "19c58124-c5b6-437a-80a0-5561a0cf7948" );
				// DirectorForm is registered again in the dialogs section. Find stops here first,
				// so that later identifier is not returned.
				addEntry( typeof(DirectorForm), "7a9b4970-f8f9-41a5-a47b-d8a1e44749d7" );

				//effect types
				addEntry( typeof(EffectTypeForm), "d25f6ab9-9408-4d8d-b3bc-fedb1150c0fa" );

				//effect configuration
				addEntry( typeof(EffectConfigDlg), "d25f6ab9-9408-4d8d-b3bc-fedb1150c0fa" );
				// EffectsControl appears again in the controls section with a different
				// identifier. A lookup scans to this row, matches, and returns the identifier
				// here.
				addEntry( typeof(EffectsControl), "d25f6ab9-9408-4d8d-b3bc-fedb1150c0fa" );

				//environment
				addEntry( typeof(SceneEnvironmentsControl), "5a9f0454-db96-4cf3-9f0d-04e27575dfbe" );
				// This row repeats the one directly above with the same type and identifier. Find
				// returns at the first match, so the result for SceneEnvironmentsControl is
				// unchanged; the extra row only adds one comparison for every type placed after
				// it.
				addEntry( typeof(SceneEnvironmentsControl), "5a9f0454-db96-4cf3-9f0d-04e27575dfbe" );

				//physics
				addEntry( typeof(PropertiesScene3DPhysics), "6dd21594-3b7f-4bdd-a227-f99edb13922e" );

				//resource manager
				addEntry( typeof(DirectorLayerPropertiesControl), "b34d2bf5-0e71-4544-a119-eb1abdc33dd9" );
				// DirectorLayersControl and DirectorLayerPropertiesControl share this identifier.
				// Their later rows in the controls section come after these and are not reached.
				addEntry( typeof(DirectorLayersControl), "b34d2bf5-0e71-4544-a119-eb1abdc33dd9" );

				//director
				addEntry( typeof(DirectorScenesControl), "7f95a958-ca36-426d-aa87-d99b36251f87" );

				//particles
				addEntry( typeof(SceneParticlesControl), "33d5d952-eabc-43b7-9b54-8f0445a7a8c8" );
				// ParticlePropertiesForm shares the particles identifier with
				// SceneParticlesControl; its dialogs-section row further down is not returned.
				addEntry( typeof(ParticlePropertiesForm), "33d5d952-eabc-43b7-9b54-8f0445a7a8c8" );

				//network
				addEntry( typeof(PropertiesDocumentNetwork), "ce600acf-0940-4103-babd-ef9f5935c031" );

				//file resources
				addEntry( typeof(FileResourcesControl), "1c3822a4-00d0-4b93-8fbd-e425e8a12a77" );

				//controls
				addEntry( typeof(PropertiesScene2DControl), "16c1f4b7-108f-4b57-85bf-8e2dbc77324f" );
				// The method-edit and property-edit forms resolve to the same identifier as
				// PropertiesScene2DControl, because these rows precede their own rows in the
				// controls section.
				addEntry( typeof(PropertiesScene2DControlMethodEditForm), "16c1f4b7-108f-4b57-85bf-8e2dbc77324f" );
				addEntry( typeof(PropertiesScene2DControlPropEditForm), "16c1f4b7-108f-4b57-85bf-8e2dbc77324f" );
				addEntry( typeof(SceneControlsControl), "16c1f4b7-108f-4b57-85bf-8e2dbc77324f" );

				//environment
				addEntry( typeof(EffectConfigWaterForm), "29be453a-a130-4f13-8ef3-9a5f65b7a8cc" );

				//terrain
				addEntry( typeof(TerrainPropertiesControl), "efe21764-a63e-45d7-87d0-9cc98b76d991" );

				//trees
				addEntry( typeof(AreaVisibilityForm), "3dea9e14-d7e6-4ab0-87d2-41077ad9b532" );

				//dialogs
				// not in the project: addEntry( typeof(BitmapFilePropertiesForm), "a9f3dfe2-b12e-43ce-a52d-99e311f57c69" );
				// BuildEXEForm already appears under output, so this entry is shadowed while that
				// one stays above it. The same applies to the later entries for other types
				// registered in the earlier sections.
				addEntry( typeof(BuildEXEForm), "22286c28-3fd3-4ccc-ae76-034a5cbdf341" );
				// Like the BuildEXEForm row above it, this BuildHTMLForm row is not reached,
				// because the output section registered the type first.
				addEntry( typeof(BuildHTMLForm), "3cc14efe-0d54-4623-83ea-fc8f3a1a2fc3" );
				addEntry( typeof(BuildImageSequenceForm), "7cfdf3d7-2183-4420-a371-62634aad2987" );
				addEntry( typeof(BuildMovieForm), "4585f8a9-6341-454b-ab71-d6c8e22cc44d" );
				addEntry( typeof(BuildVistaGadgetForm), "8e2e7f40-2a58-437a-94aa-e4e058dbcec7" );
				addEntry( typeof(BurnPRSForm), "cd54f359-969a-4f11-a49e-f6263199e84a" );
				// Types that appear only once in the table, such as CheckForUpdatesForm, resolve
				// to the identifier on their single row.
				addEntry( typeof(CheckForUpdatesForm), "f51db454-cb85-48b3-a84f-f205e5b5e646" );
				// not in the project: addEntry( typeof(CollisionAdvancedForm), "56607232-aba2-47d5-a301-4745a75f4d56" );
				addEntry( typeof(ColumnListForm), "fc7446e2-0774-4712-93c0-00fe471b54ca" );
				addEntry( typeof(DataColumnMappingEditForm), "fab7c2bf-22d5-40b2-a0e6-bc2501356059" );
				addEntry( typeof(DataMappingEditForm), "6f24d186-0b8a-45c8-86f9-cf881d4e65f5" );
				addEntry( typeof(DataSetForm), "fc537ba3-f12a-480c-a82c-6db072d43136" );
				addEntry( typeof(DataSourceForm), "05817232-c9da-4bb4-853c-449156291627" );
				addEntry( typeof(DataValueEditorForm), "80c0daaf-94da-4445-a5ab-c3ea67e35d2b" );
				// Worked lookup: Find(typeof(DebuggerForm)) compares each earlier row's type,
				// finds no match until this row, and returns the identifier given here.
				addEntry( typeof(DebuggerForm), "7e47ca82-d2ac-4174-afa1-8c0f579a79a4" );
				addEntry( typeof(DebuggerWatchForm), "367449da-b4e9-49c4-9fcd-b68dfeecd2f7" );
				// Find stops at the output-section DirectorForm row before reaching this row.
				addEntry( typeof(DirectorForm), "377f2dcc-c51d-4bed-91bc-11dc92014d07" );
				// not in the project: addEntry( typeof(DirectorPropertiesCustomMenuEditForm), "238af5b1-0f2e-4de7-8e7d-26bb4444545f" );
				addEntry( typeof(DirectorPropertiesCustomMenuForm), "b65c469a-ab54-44e5-8f73-c8fbe2c519c7" );
				addEntry( typeof(DownloadProgressForm), "5d3c2416-1a2c-4483-a3c7-763e7cae81cb" );
				addEntry( typeof(DXBatchEditForm), "0a2aa6af-7fd7-46da-a1ef-a943b9acfbed" );
				addEntry( typeof(DXCheckForm), "1dd9a1ef-0e32-4d7a-a2d0-558fafeae1de" );
				// Not returned: the director-section EditAnimationsForm row comes first.
				addEntry( typeof(EditAnimationsForm), "25eb9e69-c73d-4ece-a1c2-f198c999dbb1" );
				addEntry( typeof(EditAnimGroupMappingForm), "599c9381-af12-4443-8703-d55c3752b55f" );
				addEntry( typeof(EditAnimSeqBaseForm), "66ca83f9-8200-4794-bcf6-2f25353669e9" );
				addEntry( typeof(EditGotoLineForm), "743992bb-d7f3-415f-bef0-70e7ce8633a8" );
				addEntry( typeof(EditSequencesDurationForm), "bcb1134d-a14b-44ae-a869-0df650de6966" );
				// Not returned: the director-section EditSequencesForm row comes first.
				addEntry( typeof(EditSequencesForm), "f774952b-ba68-417c-855c-0b9fb0764114" );
				addEntry( typeof(EditSequencesSnapForm), "53aa412b-d58d-4e70-b384-1ced40a30bff" );
				addEntry( typeof(EffectConfigBillboardForm), "796bd96f-480d-4fad-99f2-ea7fb1644fab2" );
				addEntry( typeof(EffectConfigLensFlareForm), "4a31a287-1e9a-4a62-b555-95c0fab29fa3" );
				addEntry( typeof(EffectConfigVideoForm), "0168cb7d-ed1f-4d26-b52d-ec5f9029e038" );
				addEntry( typeof(EffectConfigVideoTextureForm), "45571373-cf35-4959-9971-109c3a5664c6" );
				addEntry( typeof(EffectConfigVirtualLayerForm), "a003000e-89e9-4330-b8f5-8ef03db560f4" );
				// Not returned: the environment-section EffectConfigWaterForm row comes first.
				addEntry( typeof(EffectConfigWaterForm), "ae6a95ec-e5b7-4b01-a8f2-8b343aff8674" );
				addEntry( typeof(EffectsInstalledForm), "661fdef9-ce2a-4344-a57f-3fc65d3513f5" );
				// Not returned: the effect-types EffectTypeForm row comes first.
				addEntry( typeof(EffectTypeForm), "7783b0f6-56e9-41ce-9836-092b146b9044" );
				addEntry( typeof(EnvironmentPropertiesForm), "bc6d21dc-0697-407c-b1e4-c28fdd30f82d" );
				addEntry( typeof(ExecuteSQLForm), "f27a6f1b-bf40-495e-a3e8-3c6c89b9c1b8" );
				addEntry( typeof(FindReplaceForm), "70f82896-940d-45d3-bdc7-52abb01ad2e0" );
				// not in the project: addEntry( typeof(FontAddForm), "4801295d-9220-4ff1-a6e4-6a6183f7d20a" );
				addEntry( typeof(FontSelectionForm), "d2f39226-a998-45cd-bfe3-a4196ceee629" );
				addEntry( typeof(FXPropertiesForm), "b7c1235b-4747-4d57-9c37-c76137d0a5a1" );
				addEntry( typeof(GenericAddForm), "d4cbceeb-7089-4297-82d5-0fab0b0e72bf" );
				// not in the project: addEntry( typeof(GenericNewForm), "f26e3aa8-c0c1-41a3-a75f-07743dc2466f" );
				addEntry( typeof(GroupListForm), "a6bcf2d7-dc4c-40ce-96dc-b4985aec5a4c" );
				addEntry( typeof(KeyframeAddForm), "f0dd05ed-b0ca-4cba-9096-976748f249de2" );
				addEntry( typeof(KeyframeInsertTimeForm), "d24e9828-2ab8-4fd6-8ec2-44a563c234f9" );
				addEntry( typeof(KeyframeOrbitForm), "a235f90e-6be5-4ddb-b91d-f3e421d9f934" );
				addEntry( typeof(KeyframeRemoveTimeForm), "8ed20a15-0dbb-4f73-8d5a-ff01c57c841e" );
				addEntry( typeof(KeyframeSpinForm), "17aed2b9-6889-4760-831d-36b864ffba1a" );
				addEntry( typeof(LicenseForm), "043853a2-e1a0-401f-8fa0-f40a111a9c5e" );
				addEntry( typeof(LoginForm), "5e264dcc-64fc-4492-93d0-fc7d35f0fbaf" );
				// not in the project: addEntry( typeof(LookAtManualForm), "9f26aeb3-a7cc-4c60-87da-f2e2f86c4ebe" );
				addEntry( typeof(LookAtForm), "7ac5caa7-efdc-497f-996f-d4f8f93922bf" );
				addEntry( typeof(MailingListForm), "2b12112e-bb52-43d9-8da8-3881ff845df5" );
				addEntry( typeof(MailingListPrivacyForm), "b593e15b-f8d4-4b23-86f6-accd937b4a1a" );
				// not in the project: addEntry( typeof(MeshFilePropertiesForm), "6d686a1c-d2af-45ed-9161-3c6c089df344" );
				// not in the project: addEntry( typeof(MeshImportForm), "bc4bec2b-4c52-4d7d-925c-77bc278c439f" );
				// not in the project: addEntry( typeof(MeshMoveToFolderForm), "d9beeacd-89e3-4306-a602-65d86363820b" );
				addEntry( typeof(NewBitmapForm), "7fd2820d-04cc-4909-8138-1166ee83bcae" );
				// Not returned: the director-section NewSceneForm row comes first.
				addEntry( typeof(NewSceneForm), "00a5af65-f567-46ee-a1e0-381378e282fc" );
				// not in the project: addEntry( typeof(NewSoundForm), "bd8082b6-3f8f-4f0a-9b25-9b3961e0e976" );
				addEntry( typeof(OnlineLibraryForm), "88c71eba-18cb-4a47-824d-c40c6377cff7" );
				// not in the project: addEntry( typeof(ParticlePropertiesAddBitmapForm), "e5666108-0f5a-43ab-b532-27ad9eb1b245" );
				addEntry( typeof(ParticlePropertiesForm), "394b8868-3725-4807-831c-b0c50af3d8af" );
				addEntry( typeof(PasswordForm), "807176c5-aa36-4491-b55a-46af81253428" );
				addEntry( typeof(PhysicsShapeBoxControl), "7ebee3e2-343b-404f-8e1d-9901178a5276" );
				addEntry( typeof(PhysicsShapeCapsuleControl), "a290edf5-0ae3-4b09-a93a-0095902fbff1" );
				addEntry( typeof(PhysicsShapeSphereControl), "c543230c-9501-40eb-a41d-1cab43cf8204" );
				addEntry( typeof(PhysicsShapeWheelControl), "a4f1cf7f-7257-4f6f-9619-2c465797bd6d" );
				addEntry( typeof(PlayerPluginInfoForm), "466a3725-f09f-4c0f-8a2b-58eb9cf16c85" );
				// not in the project: addEntry( typeof(PlayerPluginLicenseForm), "c6459cb5-fda5-4b95-b334-91a0a14805e0" );
				addEntry( typeof(PropEditForm), "c62fcb03-6630-41da-8c66-8941de65927e" );
				addEntry( typeof(PropertyEditForm), "fda0a552-d5bf-4c43-ba15-a2f3a4362f7d" );
				// not in the project: addEntry( typeof(ReferenceGuideTool), "73901b54-db08-4d91-aa80-0af1e5088fa5" );
				addEntry( typeof(RenameForm), "7ab75036-71ac-4903-add1-4dbbaadbd6b4" );
				addEntry( typeof(ResourceManagerForm), "c24fa6be-f81a-43b8-8ba8-f7338776cca8" );
				addEntry( typeof(ResourceUpdateForm), "ff10d009-d424-4dc6-8b8c-cba1ebf0b476" );
				// not in the project: addEntry( typeof(RotationDegreesForm), "86aa564c-bdaf-4141-b0fb-dc6ad11087b7" );
				addEntry( typeof(SaveProgressForm), "4bc93be4-9175-4829-8551-25d508f8532b" );
				addEntry( typeof(SceneDataColumnForm), "df75f3f0-3904-4988-85b4-3c9fdb4a061e" );
				addEntry( typeof(SceneDataEditForm), "0358016b-efae-4ecd-bfe5-c672ae68e226" );
				// SceneEdit2DForm and SceneEdit3DForm already match in the scene editors section,
				// so these two rows do not answer lookups for those types.
				addEntry( typeof(SceneEdit2DForm), "b61fd6b8-dd59-4134-8daf-98ee9f31e074" );
				addEntry( typeof(SceneEdit3DForm), "437f66ee-c318-4f04-bebe-e49a19bbb443" );
				// Matching is by exact type. A derived form whose own type is not registered does
				// not fall back to this base-type row; Find returns string.Empty for it.
				addEntry( typeof(SceneEditBaseForm), "a8ef92ce-7f3a-4236-b6ec-5fd52ce897fb" );
				addEntry( typeof(SceneMediaPlaylistForm), "079604b0-8561-4829-9704-c69e7bdb9635" );
				addEntry( typeof(SceneObjectsForm), "b6116fe6-525c-4c12-b407-747eb2266720" );
				addEntry( typeof(SoundProperties), "ba63d8b0-f17c-4a6d-8617-08ab34c6bfcb" );
				// not in the project: addEntry( typeof(SoundVolumeForm), "6cfce52a-80ad-41a9-adb1-6b01e241c897" );
				addEntry( typeof(SourceEditForm), "45df2f72-ae46-4272-83c1-335d7a3f59fc" );
				addEntry( typeof(SourceEditPopupForm), "093a4db9-770f-4c80-bc79-069947beda9d" );
				addEntry( typeof(SourceEditPopupHelpForm), "dd55d501-bb89-4fbb-857d-e4fac21f8745" );
				addEntry( typeof(SourceEditWindowForm), "207ba3a5-d930-4d57-95cf-273e52b1a4bf" );
				addEntry( typeof(SpriteEditorForm), "fc55cf33-ed40-45e1-9cc4-cc4745d22c4b" );
				addEntry( typeof(SpriteEditorFrameForm), "c6ef16dc-f1ea-4ade-aa27-6ba4a9232abb" );
				addEntry( typeof(SQLConnectionForm), "474524fd-8206-4d8d-a9ec-f3f8b4d63b93" );
				addEntry( typeof(TableListForm), "59041181-9f86-4bbe-939b-34c73f821494" );
				addEntry( typeof(ThumbCaptureTool), "15a5bbd6-0f13-46a5-a695-598377c63e12" );
				addEntry( typeof(TroubleshooterForm), "561f6331-3f85-4bed-9f13-c5e7b313d9a5" );
				// Rows are not limited to forms or controls; any type given to typeof can be a
				// key.
				addEntry( typeof(UndoManager), "0dbf3a9e-7662-4862-8f30-6dcb9711e448" );
				// not in the project: addEntry( typeof(UploadPropertiesForm), "5b0aaa2c-f427-4283-b128-71ce5ccb7a78" );
				addEntry( typeof(URLEntryForm), "c58bf1d6-a69c-4c8b-a6a6-44d21b273ddc" );
				// not in the project: addEntry( typeof(WebTableSelectForm), "1ac19251-e5a5-41b7-a3cc-7335106c2" );
				addEntry( typeof(WelcomeForm), "36961ff0-24c6-465b-9929-ab7d9c4f5472" );
				addEntry( typeof(WikiEditForm), "57ef1de5-9587-4073-aea4-093d2c21671d" );

				//controls
				addEntry( typeof(FileResourcesControl), "e6f56526-240f-40ce-a1f5-c0f4e8755d84" );
				// TextEntryControl appears twice in this section. This row is the first of the
				// two, so it answers, and the row further down does not.
				addEntry( typeof(TextEntryControl), "bb52d39e-eaaf-494e-83d4-db17b3defe18" );
				addEntry( typeof(ObjectProperties3DControl), "f6b2037d-bc3c-4763-8ac6-aa3306f4dca7" );
				addEntry( typeof(ParticlePickerControl), "340963d5-b584-4747-a718-0947e77d4f9b" );
				addEntry( typeof(MultiTextureControl), "cc3140ac-aec6-4486-b666-2991c74cab51" );
				// ListControlImagesForm is also registered twice in this section; this earlier row
				// is the one returned.
				addEntry( typeof(ListControlImagesForm), "49c55879-520f-4ba4-8b41-33d08ed35ca3" );
				addEntry( typeof(LightPropertiesControl), "4f8ad8f1-340a-455b-8beb-45b7d2a7754d" );
				addEntry( typeof(LabelControl), "b32a8efb-2ed9-48c9-8c28-45333cbdfb12" );
				addEntry( typeof(EmitterPropertiesControl), "70dae99c-7130-4a83-a8e4-326d990c5bb3" );
				// Not returned: the effect configuration section's EffectsControl row comes first.
				addEntry( typeof(EffectsControl), "224f7e91-912f-4f4c-8497-2537dd32ad50" );
				addEntry( typeof(CollisionControl), "a0892184-0009-490e-b3f1-155a44476fa7" );
				// not in the project: addEntry( typeof(AttachSoundControl), "65063fdc-b1ec-455d-9054-7de3d62a10dc" );
				addEntry( typeof(BitmapButtonControl), "f3265f9f-0239-4d24-9610-ee469b134cb0" );
				addEntry( typeof(BitmapPickerControl), "83a66107-113e-4be1-9164-e246655c62bb" );
				addEntry( typeof(FileResourcesExternalLinkForm), "cadf1e60-327b-43a0-8caa-c073591ac8c6" );
				addEntry( typeof(LayoutManagerControl), "f1e549b1-2e10-47c4-bdbe-8967497c4be7" );
				// The namespace prefix is required. System.Windows.Forms is imported and has its
				// own ListControl type, so the bare name would be ambiguous between the two and
				// would not compile.
				addEntry( typeof(DXStudio.Instruments.ListControl), "1989be85-a2de-4e94-a3fa-3fe0d8d722f9" );
				addEntry( typeof(ListControlImagesForm), "428d4289-e184-4543-9ed4-7898a0ac5674" );
				addEntry( typeof(MeshPickerControl), "ebe69641-4c17-4fef-a2de-4293970ec4fc" );
				addEntry( typeof(ObjectProperties2DControl), "c44a197f-1599-463c-a0ef-261c33c55434" );
				addEntry( typeof(ResourcePickerControl), "37e28f24-d9dd-4100-9b99-81901ad84338" );
				addEntry( typeof(SoundPickerControl), "ce20364c-4b3c-4385-857f-bda4e64aa9c7" );
				addEntry( typeof(TextEntryControl), "4550c0d0-2112-4b95-b3b2-a99b2ac6d8e3" );
				addEntry( typeof(ScriptBrowserControl), "e9a70160-c4e4-4f83-b928-7ec2bbf029b8" );
				addEntry( typeof(SourceEditToolsControl), "f386305e-5fff-4c65-93c6-5ccd97bf3846" );
				// Not returned: the director section registered both data controls with a shared
				// identifier earlier.
				addEntry( typeof(DirectorDataSetsControl), "dbf7c11b-0a27-4a91-95d5-34537b2522f7" );
				addEntry( typeof(DirectorDataSourcesControl), "7eb31bfa-34e7-4280-a8d9-9045b86a90d6" );
				// DirectorHelpControl has the same identifier written here as the row above, yet
				// the two types resolve differently. DirectorDataSourcesControl matches its
				// earlier director-section row first, while DirectorHelpControl has only this row.
				addEntry( typeof(DirectorHelpControl), "7eb31bfa-34e7-4280-a8d9-9045b86a90d6" );
				// Lookups for these three Director controls stop at their rows in the resource
				// manager and director sections, above.
				addEntry( typeof(DirectorLayerPropertiesControl), "21543d27-c84c-4043-87e4-3295066d4af4" );
				addEntry( typeof(DirectorLayersControl), "d49a8cee-efcb-4c3f-b8f2-2f1f39fa933e" );
				addEntry( typeof(DirectorScenesControl), "bf76ba7c-3055-43cb-8880-f09245c8e663" );
				addEntry( typeof(CameraControl), "bbbca4fa-ba2d-45a3-aaf8-f641b9113d50" );
				addEntry( typeof(PhysicsControl), "ea7fdff6-a334-4d33-8128-c4cf1bd2b6ea" );
				addEntry( typeof(PropertiesDocument), "c53d6864-6bc8-45fe-8b15-1b63953a4190" );
				addEntry( typeof(PropertiesDocumentEffects), "1a2ac9ef-255c-4fcb-93b6-f56a22e743fd" );
				addEntry( typeof(PropertiesDocumentGeneral), "3700ea1c-44e2-4fe5-b2ec-54ce586d563c" );
				addEntry( typeof(PropertiesDocumentLoading), "9ec6dbd1-2005-4f6e-912f-3b017f39f1ad" );
				// Not returned: the network section row for PropertiesDocumentNetwork comes first.
				addEntry( typeof(PropertiesDocumentNetwork), "d992c92f-e3b1-48a3-a962-841c96a6a289" );
				addEntry( typeof(PropertiesDocumentOptions), "3887cb1e-e320-46b4-b4e4-c7049a54be78" );
				addEntry( typeof(PropertiesDocumentSecurity), "ae289ebd-31c6-49ea-a552-c60d7691eae5" );
				addEntry( typeof(PropertiesDocumentSize), "1efbe4b3-a2ea-435b-85fb-6bfce1eb72d5" );
				addEntry( typeof(PropertiesEditorForm), "9a5eab70-4503-4ae6-b080-4a01e165d0f5" );
				addEntry( typeof(PropertiesPreferences), "516a6e0c-ee2f-47b3-8e67-ba5d8609c0b6" );
				addEntry( typeof(PropertiesPreferencesColors), "8968cadf-9faf-42aa-bfd8-1ce7cc530cf3" );
				addEntry( typeof(PropertiesPreferencesDisplay), "b7360290-f8f9-4f58-a9a4-39025ce40cde" );
				// not in the project: addEntry( typeof(PropertiesPreferencesFileSelection), "dc7bba99-b063-497f-873d-17ad45d6e849" );
				addEntry( typeof(PropertiesPreferencesEditors), "fe545c7e-5764-4945-a1b4-3fe9c4dba098" );
				addEntry( typeof(PropertiesPreferencesGeneral), "55a9f113-74f1-4f32-a8a4-c57d855ffd5b" );
				addEntry( typeof(PropertiesPreferencesInterface), "ce9f6573-c4c6-446b-a65b-a23ea9383673" );
				addEntry( typeof(PropertiesPreferencesLayout), "92c06dbc-d93c-4d43-9041-84e1a0144c2f" );
				addEntry( typeof(PropertiesPreferencesOnline), "1f4862f0-297f-41e6-907f-b388139bc370" );
				addEntry( typeof(PropertiesScene2DBackground), "f56c0cf0-0bff-4793-93c8-d6574395af80" );
				// These three rows are not returned, since the earlier controls section registered
				// the same types.
				addEntry( typeof(PropertiesScene2DControl), "66db9ff1-e114-48e8-9301-eaff47b9009b" );
				addEntry( typeof(PropertiesScene2DControlMethodEditForm), "9b0a8a3f-105e-471a-b57c-5c5d3131020a" );
				addEntry( typeof(PropertiesScene2DControlPropEditForm), "ef4b7410-98df-48ef-ad81-919362bcc878" );
				addEntry( typeof(PropertiesScene2DEffects), "45db6225-9d12-45a1-a49b-5951fc4cfb6c" );
				addEntry( typeof(PropertiesScene2DGeneral), "b624dff0-d180-4275-a9d8-396b8ed0dc86" );
				addEntry( typeof(PropertiesScene2DGrid), "5cf8a77c-d97d-41f5-af60-90a40f88c1b7" );
				addEntry( typeof(PropertiesScene2DSize), "4828fddd-20ba-43b3-9e9d-28b64f0c5be6" );
				addEntry( typeof(PropertiesScene3DBackground), "3b3224f4-260c-45f8-96bc-61fa2e667f82" );
				addEntry( typeof(PropertiesScene3DEffects), "5d715d82-dbd2-45ca-81a8-13c53bc9c734" );
				addEntry( typeof(PropertiesScene3DFog), "72b210e2-1f36-4d0f-9b5a-825a2ddc1411" );
				addEntry( typeof(PropertiesScene3DGeneral), "09c6c1d0-33a9-414f-9bf0-917d8b51101a" );
				addEntry( typeof(PropertiesScene3DGrid), "291a79dc-a901-4c40-a834-d2386467e6c5" );
				addEntry( typeof(PropertiesScene3DLighting), "c5ccb228-d42e-4432-b30b-d37bed6fb67c" );
				addEntry( typeof(PropertiesScene3DModule), "1c7778ad-a6c6-4812-b8e0-dac6082369bd" );
				// Not returned: the physics section row for PropertiesScene3DPhysics comes first.
				addEntry( typeof(PropertiesScene3DPhysics), "42789be1-c93b-4461-b59d-33c4d148f01b" );
				addEntry( typeof(PropertiesScene3DSize), "7267be4a-62f9-4b54-84c3-89916ed21e04" );
				addEntry( typeof(UserControlProperties), "80cc5367-acd8-46a1-b338-d529259647c8" );
				addEntry( typeof(SceneBitmapsControl), "f0ddc5a1-0b44-4c9a-8dfc-d57c5ba03081" );
				// SceneControlsControl, SceneEnvironmentsControl and SceneParticlesControl all
				// match earlier rows, so these rows do not answer lookups.
				addEntry( typeof(SceneControlsControl), "fc955f50-7e8b-4599-8fdb-2b9395d658d4" );
				addEntry( typeof(SceneEnvironmentsControl), "31cbe4d2-b827-471b-bda6-c6634b09575d" );
				addEntry( typeof(SceneFontsControl), "09f350ef-097a-466a-b355-9492ff08c6d9" );
				addEntry( typeof(SceneMeshesControl), "0f7dc270-c9a3-4180-abc2-83d34d9f2439" );
				addEntry( typeof(SceneModulesControl), "9e200bd5-931d-4d27-b909-26c70096a681" );
				addEntry( typeof(SceneObjectContextControl), "4c81ce53-eb68-4e02-9733-edf6f2d32745" );
				addEntry( typeof(SceneObjectsControl), "7a51f0a7-57a6-4899-86b6-b327e652c9c3" );
				addEntry( typeof(SceneParticlesControl), "9cd5403a-6522-4543-9c08-9e213ca8668e" );
				addEntry( typeof(SceneSoundsControl), "3e76c605-bc03-4f48-8cfc-4a256cf31dbc" );
			}

			/// <summary>
			/// Appends one row without checking for an existing row with the same type. Calling
			/// order alone decides which duplicate wins.
			/// </summary>
			private void addEntry( Type type, string uid )
			{
				// Each call grows the list by one row, so Find's worst-case scan length equals the
				// number of addEntry calls made in the constructor.
				entries.Add( new HelpTableEntry( type, uid ) );
			}

			/// <summary>
			/// Linear search from the start of the list, comparing Type objects for exact equality.
			/// A null argument matches no row, because every stored type comes from typeof, and so
			/// yields string.Empty.
			/// </summary>
			public string Find( Type type )
			{
				// Scanning in insertion order is what gives earlier rows priority. Replacing this
				// loop with a dictionary built by overwriting would make the last duplicate row
				// win instead.
				foreach( HelpTableEntry entry in entries )
				{
					// Returns as soon as a row matches, so rows after it for the same type are
					// never compared.
					if( entry.type == type )
						return entry.guid;
				}
				// Unregistered types get string.Empty, never null; every identifier stored by the
				// constructor is a non-null literal, so no path through Find returns null.
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Pairs a long named crc with a MemoryPack reference. They start at 0 and null, and stay
		/// so until assigned.
		/// </summary>
		private class MemoryPackRef
		{
			public long crc = 0;
			public MemoryPack mp = null;
		}
		
		#endregion
	}
}
