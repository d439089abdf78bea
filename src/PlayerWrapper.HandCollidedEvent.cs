/*
 * Adds a hand-collision event to the player wrapper, exposes it to the logic editor through its
 * attributes, and provides a method that raises it for subscribers.
 */
using UnityEngine;
using Array = System.Array;
using Varwin;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;
using Varwin.Public;
using TMPro;
using UnityEngine.EventSystems;
using System;
using Varwin.World;
using Object = UnityEngine.Object;
using Newtonsoft.Json;
using UnityEngine.UI;

using Varwin.WWW;

	namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
	{
	public partial class PlayerWrapper : Wrapper
    {
        /// <summary>
        /// The positional strings give captions in English, Chinese, Korean and Russian; null
        /// entries leave the other language slots without text.
        /// </summary>
        [ArgsFormat("{%} with object {%}", 
        null, null, null, null, null, null,
        "{%} 與對象 {%}",
        null, null, null, null, null, null, null, null, null, null, null, null, null, null,
		"{%} 상호작용 할 객체 {%}", 
        null, null, null, null, null, null,
		"{%} с объектом {%}",
        null, null, null, null, null, null, null, null, null, null, null)]
        [LogicEvent("hand collided", 
        null, null, null, null, null, null,
        "手部被碰撞",
        null, null, null, null, null, null, null, null, null, null, null, null, null, null,
		"손이 충돌하였을 때", 
        null, null, null, null, null, null,
		"рука столкнулась",
        null, null, null, null, null, null, null, null, null, null, null
        )]
        [EventCustomSender("player",
        null, null, null, null, null, null,
        "玩家",
        null, null, null, null, null, null, null, null, null, null, null, null, null, null,
		"플레이어",
        null, null, null, null, null, null,
		"игрок",
        null, null, null, null, null, null, null, null, null, null, null)]
        public event HandsController.HandCollided HandsController_1_AnyHandCollided;
        /// <summary>
        /// The PlayerWrapper constructor subscribes this to the HandsController's AnyHandCollided,
        /// so each collision the controller reports is re-raised here with the same hand and
        /// wrapper.
        /// </summary>
        public void HandsController_1_AnyHandCollidedInvoke(Player.PlayerHand hand, Wrapper wrapperObject)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (HandsController_1_AnyHandCollided != null)
            HandsController_1_AnyHandCollided(hand, wrapperObject);
        }
    }	}
