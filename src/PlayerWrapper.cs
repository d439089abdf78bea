/*
 * Turns a player's hand contacts into a wrapper event. HandCollider components report collisions
 * and trigger entries with wrapped objects to their HandsController, and the wrapper forwards that
 * controller's AnyHandCollided event.
 */
using UnityEngine;
using Varwin;
using Varwin.Public;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2
{
    public partial class PlayerWrapper : Wrapper
    {
        private readonly Player _player;

        public PlayerWrapper(GameObject gameObject) : base(gameObject)
        {
            _player = gameObject.GetComponent<Player>();
            // The constructor expects a HandsController on the same GameObject as the Player.
            gameObject.GetComponent<HandsController>().AnyHandCollided += HandsController_1_AnyHandCollidedInvoke;
        }
    }

    public class HandCollider : MonoBehaviour
    {
        public HandsController Hands;

        /// <summary>
        /// Unity calls Reset in the editor when the component is added or reset, filling Hands from
        /// this object or its parents.
        /// </summary>
        private void Reset()
        {
            Hands = GetComponentInParent<HandsController>();
        }

        private void OnCollisionEnter(Collision other)
        {
            OnCollision(other.gameObject);
        }

        private void OnTriggerEnter(Collider other)
        {
            OnCollision(other.gameObject);
        }

        private void OnCollision(GameObject go)
        {
            var wrapper = go.GetWrapper();

            // Игнорируем коллайдеры объектов без обёртки
            if (wrapper == null || wrapper is NullWrapper)
            {
                return;
            }

            // Passes this collider's own transform along with the wrapper it touched.
            Hands.OnCollision(transform, wrapper);
        }
    }
}
