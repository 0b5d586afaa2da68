/*
 * Exposes a spline manager's position and rotation queries to Varwin's block-based logic. The
 * constructor looks up the spline manager and its helper components on the object's descriptor
 * once and keeps them in read-only fields. Each query method takes an untyped argument, checks
 * that it can be converted to float and then passes it to the matching method on the spline
 * manager inside a try/catch helper. If the value fails validation, the method logs an error and
 * returns a zero vector.
 */
using System.Linq;
using DesktopEditorGizmo;
using SplinePathLibrary;
using SupportLibrary;
using Varwin.Public;
using UnityEngine;

namespace Varwin.Types.SplineManager_6d11c21a166e4adc94eb6cc21fe6c52c
{
	/// <summary>
	/// Holds its component references in read-only fields, so they are resolved once here and not
	/// looked up again on each call.
	/// </summary>
	public class SplineManagerWrapper : Wrapper
	{
		public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
		public readonly global::SplineManager SplineManagerComponent;
		public readonly SplinePathContainer PathContainer;
		public readonly SplineRenderer PathRenderer;
		public readonly SplineManagerSharedBehaviour UpdaterBehaviour;
		public readonly IconGizmoBehaviour IconGizmo;
		public readonly BaseEditorPreviewBehaviour EditorPreview;

		public SplineManagerWrapper(GameObject gameObject) : base(gameObject)
		{
			VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
			// The `true` argument also searches inactive children. The explicit cast throws if the
			// first VarwinObject found is not a SplineManager.
			SplineManagerComponent = (global::SplineManager)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
			// FirstOrDefault with `?.` leaves the field null when no descriptor component has this
			// exact name. A component with a matching name but another type makes the cast throw.
			// The same rule applies to the four lookups below.
			PathContainer = (SplinePathContainer)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "SplinePathHolder_0")?.Component;
			PathRenderer = (SplineRenderer)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "SplineRenderer_0")?.Component;
			UpdaterBehaviour = (SplineManagerSharedBehaviour)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "SplineManagerUpdater_0")?.Component;
			IconGizmo = (IconGizmoBehaviour)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "IconGizmoBehaviour_0")?.Component;
			EditorPreview = (BaseEditorPreviewBehaviour)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "BaseEditorPreviewBehaviour_0")?.Component;
		}
		
		[Function(
			"Get position",
			null, null, null, null, null, null,
			"獲取座標",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"위치 가져오기",
			null, null, null, null, null, null,
			"Получить позицию"
		)] 
		[FunctionGroup(en: "Evaluate")]
		[ArgsFormat(
			"at route point (0..100%){%}",
			null, null, null, null, null, null,
			"在路線點 (0..100%){%}",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"경로 지점에서 (0..100%){%}",
			null, null, null, null, null, null,
			"на участке маршрута (0..100%){%}"
		)]
		public Vector3 GetPositionOnPath([SourceTypeContainer(typeof(float))] dynamic value)
		{
			// On success the converted value is a float (cast next). The block text says the
			// argument is a route point as a percentage from 0 to 100.
			if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __converted_value))
			{
				// Uses the descriptor's GameObject as the context for the try/catch helper.
				return DebugUtils.ExecuteFunctionWithTryCatch<Vector3>(() => SplineManagerComponent.GetPositionOnPath((float)__converted_value), VarwinObjectDescriptor.gameObject);
			}
			// Index 0 marks the first (only) argument as the one that failed validation.
			Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, value, nameof(GetPositionOnPath), 0));
			// The default is Vector3.zero, so a caller cannot tell a rejected argument from a real
			// result at the origin.
			return default;
		}

		[Function(
			"Get rotation",
			null, null, null, null, null, null,
			"獲取旋轉",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"회전 가져오기",
			null, null, null, null, null, null,
			"Получить поворот"
		)] 
		[FunctionGroup(en: "Evaluate")]
		[ArgsFormat(
			"at route point (0..100%){%}",
			null, null, null, null, null, null,
			"在路線點 (0..100%){%}",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"경로 지점에서 (0..100%){%}",
			null, null, null, null, null, null,
			"на участке маршрута (0..100%){%}"
		)]
		public Vector3 GetRotationOnPath([SourceTypeContainer(typeof(float))] dynamic value)
		{
			// Same validation and error path as GetPositionOnPath, but it returns a rotation as a
			// Vector3.
			if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __converted_value))
			{
				return DebugUtils.ExecuteFunctionWithTryCatch<Vector3>(() => SplineManagerComponent.GetRotationOnPath((float)__converted_value), VarwinObjectDescriptor.gameObject);
			}
			Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, value, nameof(GetRotationOnPath), 0));
			return default;
		}

		[Function(
			"Get rotation on path for camera",
			null, null, null, null, null, null,
			"获取 旋转 在 路径 为 相机",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"카메라 경로에서 회전 가져오기",
			null, null, null, null, null, null,
			"Получить сглаженный поворот"
		)]
		[FunctionGroup(en: "Evaluate")]
		[ArgsFormat(
			"at route point (0..100%){%}",
			null, null, null, null, null, null,
			"在路線點 (0..100%){%}",
			null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
			"경로 지점에서 (0..100%){%}",
			null, null, null, null, null, null,
			"на участке маршрута (0..100%){%}"
		)]
		public Vector3 GetRotationOnPathForCamera([SourceTypeContainer(typeof(float))] dynamic value)
		{
			if (Validation.ValidateAndConvert(value, typeof(float), out dynamic __converted_value))
			{
				// Calls the spline manager's camera-specific rotation. The Russian block title
				// calls this rotation smoothed.
				return DebugUtils.ExecuteFunctionWithTryCatch<Vector3>(() => SplineManagerComponent.GetRotationOnPathForCamera((float)__converted_value), VarwinObjectDescriptor.gameObject);
			}
			Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, value, nameof(GetRotationOnPathForCamera), 0));
			// Returns Vector3.zero after logging, as the other two queries do.
			return default;
		}
	}
}
