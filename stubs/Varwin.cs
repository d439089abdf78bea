// Stand-in for the Varwin SDK: wrappers, argument validation, the logging runners and the attributes that
// Varwin's visual logic reads, with only the members that the project, the example and the tests call.
using System;
using System.Collections;
using UnityEngine;
using Varwin.Public;

namespace Varwin
{
    public class Wrapper
    {
        public Wrapper(GameObject gameObject)
        {
            VarwinObjectDescriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
            VarwinObjectDescriptor.Wrapper = this;
        }

        public VarwinObjectDescriptor VarwinObjectDescriptor { get; }

        public GameObject GetGameObject()
        {
            return VarwinObjectDescriptor.gameObject;
        }
    }

    public class NullWrapper : Wrapper
    {
        public NullWrapper(GameObject gameObject) : base(gameObject)
        {
        }
    }

    public static class GameObjectExtensions
    {
        public static Wrapper GetWrapper(this GameObject gameObject)
        {
            return gameObject.transform.GetComponentInParent<VarwinObjectDescriptor>()?.Wrapper;
        }
    }

    public static class Validation
    {
        public static bool ValidateAndConvert(object value, Type type, out dynamic converted)
        {
            var valid = type.IsInstanceOfType(value);
            converted = valid ? value : null;
            return valid;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetMethodValidateError(Wrapper wrapper, object value, string methodName, int argumentIndex)
        {
            return $"{wrapper.GetType().Name}.{methodName}: argument {argumentIndex} can't be {value?.GetType().Name ?? "null"}";
        }
    }

    public static class DebugUtils
    {
        public static void ExecuteActionWithTryCatch(Action action, GameObject gameObject)
        {
            ExecuteFunctionWithTryCatch(() =>
            {
                action();
                return true;
            }, gameObject);
        }

        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                Debug.LogError(exception);
                return default;
            }
        }

        /// <summary>
        /// Without frames, runs the routine to its end at once.
        /// </summary>
        public static object StartCoroutineWithTryCatch(IEnumerator routine, GameObject gameObject)
        {
            ExecuteActionWithTryCatch(() =>
            {
                while (routine.MoveNext())
                {
                }
            }, gameObject);
            return null;
        }
    }

    public class ActionAttribute : Attribute
    {
        public ActionAttribute(params string[] names) { }
    }

    public class ActionGroupAttribute : Attribute
    {
        public ActionGroupAttribute(params string[] names) { }
    }

    public class CheckerAttribute : Attribute
    {
        public CheckerAttribute(params string[] names) { }
    }

    public class CheckerGroupAttribute : Attribute
    {
        public CheckerGroupAttribute(params string[] names) { }
    }

    public class ArgsFormatAttribute : Attribute
    {
        public ArgsFormatAttribute(params string[] formats) { }
    }

    public class LogicEventAttribute : Attribute
    {
        public LogicEventAttribute(params string[] names) { }
    }

    public class EventCustomSenderAttribute : Attribute
    {
        public EventCustomSenderAttribute(params string[] names) { }
    }

    public class SourceTypeContainerAttribute : Attribute
    {
        public SourceTypeContainerAttribute(Type type) { }
    }
}

namespace Varwin.Public
{
    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public Wrapper Wrapper;
    }
}

namespace Varwin.World
{
}

namespace Varwin.WWW
{
}
