/*
 * Exposes the player's force-grab and force-drop operations as actions, each forwarding to the
 * shared _player object. Both grab actions first check that the dynamic argument converts to a
 * Wrapper. On failure they log an error naming the method and argument index 0, then return
 * without calling the player. A valid argument is cast to Wrapper and passed to _player inside
 * DebugUtils.ExecuteActionWithTryCatch, together with the descriptor's game object. The three drop
 * actions are coroutines that yield on the player's own drop coroutine, started through
 * DebugUtils.StartCoroutineWithTryCatch.
 */
using System;
using System.Collections;
using UnityEngine;
using Varwin;
using Varwin.Public;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public partial class PlayerWrapper : Wrapper
    {
		/// <summary>
        /// forcibly grab in the left hand
        /// </summary>
        [Action(
             "forcibly grab in the left hand",
             null, null, null, null, null, null,
             "強制以左手抓取物件",
             null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
             "의 왼손으로 다음 객체를 강제로 잡음",
             null, null, null, null, null, null,
             "принудительно взять в левую руку",
             null, null, null, null, null, null, null, null, null, null, null)]
        [ActionGroup("ForceGrab")]
        public void ForceGrabObjectInLeftHand([SourceTypeContainer(typeof(Wrapper))]dynamic otherObject)		{
            // ValidateAndConvert hands back the converted value through the out parameter. Only
            // that converted value, never the raw dynamic argument, is used after this check.
            if (!Validation.ValidateAndConvert(otherObject, typeof(Wrapper), out dynamic __converted_otherObject)) {
                // Index 0 marks otherObject as the first parameter in the logged validation
                // message.
                Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, otherObject, nameof(ForceGrabObjectInLeftHand), 0));
                // Returning here means an argument that fails validation is reported but never
                // reaches _player, so no grab is attempted.
                return;
            }
            // The player call is wrapped with the descriptor's game object rather than run
            // directly.
            DebugUtils.ExecuteActionWithTryCatch(() =>
            {
                // The cast gives the validated value the static type Wrapper for the player's grab
                // call.
                _player.ForceGrabObjectInLeftHand((Wrapper)__converted_otherObject);
            }, VarwinObjectDescriptor.gameObject);
        }
        
        /// <summary>
        /// forcibly grab in the right hand
        /// </summary>
        [Action(
             "forcibly grab in the right hand",
             null, null, null, null, null, null,
             "強制以右手抓取物件",
             null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
             "의 오른손으로 다음 객체를 강제로 잡음",
             null, null, null, null, null, null,
             "принудительно взять в правую руку",
             null, null, null, null, null, null, null, null, null, null, null)]
        [ActionGroup("ForceGrab")]
        public void ForceGrabObjectInRightHand([SourceTypeContainer(typeof(Wrapper))]dynamic otherObject)		{
            // Same validation as the left-hand action: the converted value replaces otherObject
            // from here on.
            if (!Validation.ValidateAndConvert(otherObject, typeof(Wrapper), out dynamic __converted_otherObject)) {
                // The error names this method, so the left and right grab failures can be told
                // apart in the log.
                Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, otherObject, nameof(ForceGrabObjectInRightHand), 0));
                // Invalid input ends the action here without touching the right hand.
                return;
            }
            DebugUtils.ExecuteActionWithTryCatch(() =>
            {
                // Only the method called on _player differs from the left-hand version.
                _player.ForceGrabObjectInRightHand((Wrapper)__converted_otherObject);
            }, VarwinObjectDescriptor.gameObject);
        }
     
        
        /// <summary>
        /// forcibly ungrab objects from both hands
        /// </summary>
        [Action(
            "forcibly ungrab objects from both hands", 
            null, null, null, null, null, null,
            "用雙手強行抓物品", 
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            "의 양손에서 객체를 강제로 놓음", 
            null, null, null, null, null, null,
            "принудительно выпустить объекты из обеих рук",
            null, null, null, null, null, null, null, null, null, null, null)]
        [ActionGroup("ForceUngrab")]
        public IEnumerator ForceDropFromBothHands()
        {
            // This action yields on the started drop coroutine instead of returning at once, so a
            // caller waiting on it resumes only after the wrapped drop coroutine has ended.
            yield return DebugUtils.StartCoroutineWithTryCatch(_player.ForceDropFromBothHands(), VarwinObjectDescriptor.gameObject);
        }
     
        /// <summary>
        /// forcibly ungrab object from the left hand
        /// </summary>
        [Action(
            "forcibly ungrab object from the left hand",
            null, null, null, null, null, null,
            "強制放下左手抓取的物件", 
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            "의 왼손에서 객체를 강제로 놓음", 
            null, null, null, null, null, null,
            "принудительно выпустить объект из левой руки",
            null, null, null, null, null, null, null, null, null, null, null)]
        [ActionGroup("ForceUngrab")]
        public IEnumerator ForceDropObjectInLeftHand()
        {
            // Drops only from the left hand, with the same wait-until-done behaviour as the
            // both-hands action.
            yield return DebugUtils.StartCoroutineWithTryCatch(_player.ForceDropObjectInLeftHand(), VarwinObjectDescriptor.gameObject);
        }
     
        /// <summary>
        /// forcibly ungrab object from the right hand
        /// </summary>
        [Action(
            "forcibly ungrab object from the right hand",
            null, null, null, null, null, null,
            "強制放下右手抓取的物件", 
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            "의 오른손에서 객체를 강제로 놓음", 
            null, null, null, null, null, null,
            "принудительно выпустить объект из правой руки",
            null, null, null, null, null, null, null, null, null, null, null)]
        [ActionGroup("ForceUngrab")]
        public IEnumerator ForceDropObjectInRightHand()
        {
            // Mirrors the left-hand drop, delegating to the right-hand coroutine on _player.
            yield return DebugUtils.StartCoroutineWithTryCatch(_player.ForceDropObjectInRightHand(), VarwinObjectDescriptor.gameObject);
        }
    }
}
