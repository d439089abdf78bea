/*
 * Relays a hand's collision with a wrapped object as the AnyHandCollided event, telling the hand
 * by comparing the transform with LeftHand; any other transform counts as Right.
 */
using UnityEngine;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public class HandsController : MonoBehaviour
    {
        public delegate void HandCollided(Player.PlayerHand hand, Wrapper wrapperObject);

        public event HandCollided AnyHandCollided;

        public Transform LeftHand;
        public Transform RightHand;

        public void OnCollision(Transform hand, Wrapper wrapper)
        {
            AnyHandCollided?.Invoke(hand == LeftHand ? Player.PlayerHand.Left : Player.PlayerHand.Right, wrapper);
        }
    }
}
