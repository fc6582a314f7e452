/*
 * Stand-in for the Java side behind the bindings: the classes of androidx.camera.video (and the
 * Java and Android classes that they use), written from the bindings' calls, with a stand-in
 * camera device and recorder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandIn.Jvm {

	public class QualityObject : JavaObject {
		public QualityObject (string name, int width = 0, int height = 0) : base ("androidx/camera/video/Quality", name)
		{
			Width = width;
			Height = height;
		}

		/// <summary>The standard size; 0 for HIGHEST and LOWEST, which stand for another level.</summary>
		public int Width { get; }
		public int Height { get; }
	}

	/// <summary>A stand-in camera device: the qualities it records (highest first) and its dynamic ranges.</summary>
	public class CameraObject : JavaObject {
		public CameraObject (string className, IEnumerable<QualityObject> qualities, IEnumerable<JavaObject> dynamicRanges) : base (className)
		{
			Qualities = qualities.ToList ();
			DynamicRanges = dynamicRanges.ToList ();
		}

		public List<QualityObject> Qualities { get; }
		public List<JavaObject> DynamicRanges { get; }

		public QualityObject Resolve (object quality) =>
			quality == JavaLibrary.Highest ? Qualities.FirstOrDefault () :
			quality == JavaLibrary.Lowest ? Qualities.LastOrDefault () :
			Qualities.FirstOrDefault (q => q == quality);
	}

	public class OutputOptionsObject : JavaObject {
		public OutputOptionsObject (string className) : base (className) {}

		/// <summary>What each getter returns, keyed as the getter is.</summary>
		public Dictionary<string, object> Values { get; } = new ();
	}

	public class RecordingObject : JavaObject {
		public RecordingObject (OutputOptionsObject outputOptions, bool persistent) : base ("androidx/camera/video/Recording")
		{
			OutputOptions = outputOptions;
			Persistent = persistent;
		}

		public OutputOptionsObject OutputOptions { get; }
		public bool Persistent { get; }
		public bool Paused { get; set; }
		public bool Muted { get; set; }
		public bool Closed { get; set; }

		/// <summary>
		/// A stopped recording makes pause, resume and mute throw InvalidOperationException here;
		/// CameraX throws IllegalStateException, which reaches .NET as
		/// Java.Lang.IllegalStateException.
		/// </summary>
		public RecordingObject Open () => Closed ? throw new InvalidOperationException ("The recording is stopped.") : this;

		public override string ToString () => $"Recording[{(Closed ? "stopped" : Paused ? "paused" : "recording")}{(Muted ? ", muted" : "")}]";
	}

	static class JavaLibrary {
		public const string Video = "androidx/camera/video/";
		public const string GetSupportedQualities = "getSupportedQualities.(Landroidx/camera/core/DynamicRange;)Ljava/util/List;";
		public static readonly List<QualityObject> Qualities = new ();
		public static QualityObject Highest, Lowest;

		static void Getters (JavaClass javaClass, params string [] keys)
		{
			foreach (var key in keys)
				javaClass.Methods [key] = (self, args) => ((OutputOptionsObject) self).Values.GetValueOrDefault (key);
		}

		/// <summary>
		/// Only a null list, a null item and an empty list are rejected here; CameraX also rejects
		/// any quality that is not one of its Quality constants.
		/// </summary>
		static JavaObject Selector (JavaListObject qualities, object fallbackStrategy)
		{
			if (qualities == null || qualities.Items.Contains (null))
				throw new ArgumentNullException (nameof (qualities), "A quality cannot be null.");
			if (qualities.Items.Count == 0)
				throw new ArgumentException ("The quality list cannot be empty.", nameof (qualities));
			return new JavaObject (Video + "QualitySelector", $"QualitySelector{{preferredQualities={qualities}, fallbackStrategy={fallbackStrategy ?? "none"}}}");
		}

		static QualityObject HighestThatFits (IEnumerable<object> qualities, SizeObject size) =>
			Qualities.FirstOrDefault (q => qualities.Contains (q) && q.Width <= size.Width && q.Height <= size.Height);

		public static void Define ()
		{
			JavaClass.Define ("java/lang/Object", null);
			foreach (var name in new [] { "java/util/List", "java/util/Set", "java/util/Map", "java/io/File", "android/util/Size", "android/net/Uri", "android/location/Location", "android/os/ParcelFileDescriptor", "android/content/ContentValues", "android/content/ContentResolver", "androidx/camera/core/CameraInfo", "java/lang/AutoCloseable" })
				JavaClass.Define (name);
			JavaClass.Define ("java/util/ArrayList", "java/lang/Object", "java/util/List");
			JavaClass.Define ("java/util/LinkedHashSet", "java/lang/Object", "java/util/Set");
			JavaClass.Define ("java/util/LinkedHashMap", "java/lang/Object", "java/util/Map");

			var dynamicRange = JavaClass.Define ("androidx/camera/core/DynamicRange");
			dynamicRange.Fields ["SDR.Landroidx/camera/core/DynamicRange;"] = new JavaObject (dynamicRange, "SDR");
			dynamicRange.Fields ["HLG_10_BIT.Landroidx/camera/core/DynamicRange;"] = new JavaObject (dynamicRange, "HLG 10-bit");

			var quality = JavaClass.Define (Video + "Quality");
			Qualities.AddRange (new [] { new QualityObject ("UHD", 3840, 2160), new QualityObject ("FHD", 1920, 1080), new QualityObject ("HD", 1280, 720), new QualityObject ("SD", 720, 480) });
			Highest = new QualityObject ("HIGHEST");
			Lowest = new QualityObject ("LOWEST");
			foreach (var level in Qualities.Append (Highest).Append (Lowest))
				quality.Fields [level + ".Landroidx/camera/video/Quality;"] = level;

			var fallbackStrategy = JavaClass.Define (Video + "FallbackStrategy");
			foreach (var rule in new [] { "higherQualityOrLowerThan", "higherQualityThan", "lowerQualityOrHigherThan", "lowerQualityThan" })
				fallbackStrategy.Methods [rule + ".(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;"] = (self, args) =>
					new JavaObject (fallbackStrategy, $"FallbackStrategy.{rule}({args [0]})");

			var qualitySelector = JavaClass.Define (Video + "QualitySelector");
			qualitySelector.Methods ["from.(Landroidx/camera/video/Quality;)Landroidx/camera/video/QualitySelector;"] = (self, args) =>
				Selector (new JavaListObject ("java/util/ArrayList", args), null);
			qualitySelector.Methods ["from.(Landroidx/camera/video/Quality;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;"] = (self, args) =>
				Selector (new JavaListObject ("java/util/ArrayList", args.Take (1)), args [1]);
			qualitySelector.Methods ["fromOrderedList.(Ljava/util/List;)Landroidx/camera/video/QualitySelector;"] = (self, args) =>
				Selector ((JavaListObject) args [0], null);
			qualitySelector.Methods ["fromOrderedList.(Ljava/util/List;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;"] = (self, args) =>
				Selector ((JavaListObject) args [0], args [1]);
			qualitySelector.Methods ["getSupportedQualities.(Landroidx/camera/core/CameraInfo;)Ljava/util/List;"] = (self, args) =>
				new JavaListObject ("java/util/ArrayList", ((CameraObject) args [0]).Qualities);
			qualitySelector.Methods ["isQualitySupported.(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Z"] = (self, args) =>
				((CameraObject) args [0]).Resolve (args [1]) != null;
			qualitySelector.Methods ["getResolution.(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Landroid/util/Size;"] = (self, args) =>
				((CameraObject) args [0]).Resolve (args [1]) is QualityObject level ? new SizeObject (level.Width, level.Height) : null;
			qualitySelector.Methods ["getQualityToResolutionMap.(Landroidx/camera/video/VideoCapabilities;Landroidx/camera/core/DynamicRange;)Ljava/util/Map;"] = (self, args) => {
				var map = new JavaMapObject ();
				foreach (var level in ((JavaListObject) JavaClass.Invoke ((JavaObject) args [0], GetSupportedQualities, args [1])).Items.OfType<QualityObject> ().Where (q => q.Width > 0))
					map.Entries [level] = new SizeObject (level.Width, level.Height);
				return map;
			};

			var videoCapabilities = JavaClass.Define (Video + "VideoCapabilities");
			videoCapabilities.Methods ["findHighestSupportedQualityFor.(Landroid/util/Size;Landroidx/camera/core/DynamicRange;)Landroidx/camera/video/Quality;"] = (self, args) =>
				HighestThatFits (((JavaListObject) JavaClass.Invoke (self, GetSupportedQualities, args [1])).Items, (SizeObject) args [0]);
			var cameraCapabilities = JavaClass.Define ("standin/CameraVideoCapabilities", "java/lang/Object", Video + "VideoCapabilities");
			cameraCapabilities.Methods ["getSupportedDynamicRanges.()Ljava/util/Set;"] = (self, args) =>
				new JavaListObject ("java/util/LinkedHashSet", ((CameraObject) self).DynamicRanges);
			cameraCapabilities.Methods [GetSupportedQualities] = (self, args) =>
				new JavaListObject ("java/util/ArrayList", ((CameraObject) self).DynamicRanges.Contains (args [0]) ? ((CameraObject) self).Qualities : null);
			cameraCapabilities.Methods ["isQualitySupported.(Landroidx/camera/video/Quality;Landroidx/camera/core/DynamicRange;)Z"] = (self, args) =>
				((CameraObject) self).DynamicRanges.Contains (args [1]) && ((CameraObject) self).Resolve (args [0]) != null;
			videoCapabilities.Fields ["EMPTY.Landroidx/camera/video/VideoCapabilities;"] = new CameraObject ("standin/CameraVideoCapabilities", new QualityObject [0], new JavaObject [0]);
			JavaClass.Define ("standin/CameraInfo", "java/lang/Object", "androidx/camera/core/CameraInfo");

			Getters (JavaClass.Define (Video + "OutputOptions"), "getDurationLimitMillis.()J", "getFileSizeLimit.()J", "getLocation.()Landroid/location/Location;");
			Getters (JavaClass.Define (Video + "FileOutputOptions", Video + "OutputOptions"), "getFile.()Ljava/io/File;");
			Getters (JavaClass.Define (Video + "FileDescriptorOutputOptions", Video + "OutputOptions"), "getParcelFileDescriptor.()Landroid/os/ParcelFileDescriptor;");
			var mediaStore = JavaClass.Define (Video + "MediaStoreOutputOptions", Video + "OutputOptions");
			Getters (mediaStore, "getCollectionUri.()Landroid/net/Uri;", "getContentResolver.()Landroid/content/ContentResolver;", "getContentValues.()Landroid/content/ContentValues;");
			mediaStore.Fields ["EMPTY_CONTENT_VALUES.Landroid/content/ContentValues;"] = new JavaObject ("android/content/ContentValues", "{}");

			var recording = JavaClass.Define (Video + "Recording", "java/lang/Object", "java/lang/AutoCloseable");
			recording.Methods ["pause.()V"] = (self, args) => ((RecordingObject) self).Open ().Paused = true;
			recording.Methods ["resume.()V"] = (self, args) => ((RecordingObject) self).Open ().Paused = false;
			recording.Methods ["mute.(Z)V"] = (self, args) => ((RecordingObject) self).Open ().Muted = (bool) args [0];
			recording.Methods ["stop.()V"] = (self, args) => ((RecordingObject) self).Closed = true;
			recording.Methods ["close.()V"] = (self, args) => JavaClass.Invoke (self, "stop.()V");
			recording.Methods ["isClosed.()Z"] = (self, args) => ((RecordingObject) self).Closed;
			recording.Methods ["isPersistent.()Z"] = (self, args) => ((RecordingObject) self).Persistent;
		}
	}
}
