/*
 * Keeps what each of the player's two hands holds and moves the player and held objects: grabbing
 * parents the object under that hand's transform, taken from the HandsController on the same
 * object, and puts it at the hand, while dropping only unparents it. A hand holds at most one
 * object and an object sits in at most one hand. Drops are iterators, so they take effect only
 * when advanced.
 */
using System.Collections;
using UnityEngine;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public class Player : MonoBehaviour
    {
        public enum PlayerHand
        {
            Left,
            Right
        }

        /// <summary>
        /// Indexed by (int)PlayerHand, Left 0 and Right 1; null means an empty hand.
        /// </summary>
        private readonly GameObject[] _heldObjects = new GameObject[2];
        private Vector3 _startPosition;

        private void Awake()
        {
            // Taken once, when the component wakes; later teleports don't change it.
            _startPosition = transform.position;
        }

        public void TeleportToStartPosition()
        {
            transform.position = _startPosition;
        }

        public void TeleportToObject(Wrapper targetObj)
        {
            transform.position = targetObj.GetGameObject().transform.position;
        }

        public void ForceGrabObjectInLeftHand(Wrapper otherObject)
        {
            Grab(PlayerHand.Left, otherObject.GetGameObject());
        }

        public void ForceGrabObjectInRightHand(Wrapper otherObject)
        {
            Grab(PlayerHand.Right, otherObject.GetGameObject());
        }

        public IEnumerator ForceDropFromBothHands()
        {
            Drop(PlayerHand.Left);
            Drop(PlayerHand.Right);
            yield break;
        }

        public IEnumerator ForceDropObjectInLeftHand()
        {
            Drop(PlayerHand.Left);
            yield break;
        }

        public IEnumerator ForceDropObjectInRightHand()
        {
            Drop(PlayerHand.Right);
            yield break;
        }

        public bool CheckObjectInLeftHand(Wrapper otherObject)
        {
            return _heldObjects[(int) PlayerHand.Left] == otherObject.GetGameObject();
        }

        public bool CheckObjectInRightHand(Wrapper otherObject)
        {
            return _heldObjects[(int) PlayerHand.Right] == otherObject.GetGameObject();
        }

        private void Grab(PlayerHand hand, GameObject heldObject)
        {
            // Releases whatever this hand held first; if the object was in the other hand, only
            // that slot is cleared, since SetParent below moves it anyway.
            Drop(hand);
            var otherHand = hand == PlayerHand.Left ? PlayerHand.Right : PlayerHand.Left;
            if (_heldObjects[(int) otherHand] == heldObject)
            {
                _heldObjects[(int) otherHand] = null;
            }

            var hands = GetComponent<HandsController>();
            var handTransform = hand == PlayerHand.Left ? hands.LeftHand : hands.RightHand;
            heldObject.transform.SetParent(handTransform);
            heldObject.transform.position = handTransform.position;
            _heldObjects[(int) hand] = heldObject;
        }

        private void Drop(PlayerHand hand)
        {
            var heldObject = _heldObjects[(int) hand];
            if (heldObject == null)
            {
                return;
            }

            // Position is left as it was, so a dropped object stays where the hand held it.
            heldObject.transform.SetParent(null);
            _heldObjects[(int) hand] = null;
        }
    }
}
