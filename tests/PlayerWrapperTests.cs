/*
 * Checks the player's logic through PlayerWrapper: grabbing, dropping, teleporting, rejecting
 * arguments of the wrong type and raising the hand-collision event. Each test gets a fresh player
 * built in the constructor, since xUnit creates a new instance of the class per test, so no state
 * carries over between tests. Drop routines are drained with Run before asserting, because they
 * act only when advanced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Varwin;
using Xunit;

namespace Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2.Tests
{
    public class PlayerWrapperTests
    {
        private readonly GameObject _playerObject = new GameObject();
        private readonly HandsController _hands;
        private readonly PlayerWrapper _player;

        // Builds the player as its prefab does: two hands with a HandCollider each, under the player object.
        public PlayerWrapperTests()
        {
            _playerObject.transform.position = new Vector3(1, 0, 1);
            _hands = _playerObject.AddComponent<HandsController>();
            _hands.LeftHand = AddHand(new Vector3(0, 1, 0));
            _hands.RightHand = AddHand(new Vector3(2, 1, 0));
            // Added after the position is set, because its Awake, run inside AddComponent, stores
            // (1, 0, 1) as the start position that TeleportToStartPosition returns to.
            _playerObject.AddComponent<Player>();
            _player = new PlayerWrapper(_playerObject);
        }

        private Transform AddHand(Vector3 position)
        {
            var hand = new GameObject();
            hand.transform.SetParent(_playerObject.transform);
            hand.transform.position = position;
            hand.AddComponent<HandCollider>();
            hand.SendMessage("Reset");
            return hand.transform;
        }

        private static Wrapper NewObject(Vector3 position)
        {
            var gameObject = new GameObject();
            gameObject.transform.position = position;
            return new Wrapper(gameObject);
        }

        /// <summary>
        /// Drains an iterator synchronously, as no frame loop advances it here.
        /// </summary>
        private static void Run(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        [Fact]
        public void GrabPutsTheObjectInThatHandOnly()
        {
            var cube = NewObject(new Vector3(5, 0, 5));

            _player.ForceGrabObjectInLeftHand(cube);
            Assert.True(_player.CheckObjectInLeftHand(cube));
            Assert.False(_player.CheckObjectInRightHand(cube));
            // The left hand sits at (0, 1, 0), so the cube is moved there from (5, 0, 5) as it is
            // parented.
            Assert.Same(_hands.LeftHand, cube.GetGameObject().transform.parent);
            Assert.Equal(_hands.LeftHand.position, cube.GetGameObject().transform.position);

            // Grabbing the same cube in the right hand must clear the left slot, not leave the
            // cube in both.
            _player.ForceGrabObjectInRightHand(cube);
            Assert.False(_player.CheckObjectInLeftHand(cube));
            Assert.True(_player.CheckObjectInRightHand(cube));
            Assert.Same(_hands.RightHand, cube.GetGameObject().transform.parent);
        }

        [Fact]
        public void GrabReleasesWhatTheHandHeld()
        {
            var cube = NewObject(new Vector3(5, 0, 5));
            var ball = NewObject(new Vector3(6, 0, 5));

            _player.ForceGrabObjectInLeftHand(cube);
            _player.ForceGrabObjectInLeftHand(ball);

            Assert.False(_player.CheckObjectInLeftHand(cube));
            // Dropped by the second grab: unparented, though still at the left hand's position.
            Assert.Null(cube.GetGameObject().transform.parent);
            Assert.True(_player.CheckObjectInLeftHand(ball));
        }

        [Fact]
        public void DropFromOneHandKeepsTheOther()
        {
            var cube = NewObject(new Vector3(5, 0, 5));
            var ball = NewObject(new Vector3(6, 0, 5));
            _player.ForceGrabObjectInLeftHand(cube);
            _player.ForceGrabObjectInRightHand(ball);

            Run(_player.ForceDropObjectInRightHand());
            Assert.False(_player.CheckObjectInRightHand(ball));
            Assert.Null(ball.GetGameObject().transform.parent);
            Assert.True(_player.CheckObjectInLeftHand(cube));

            Run(_player.ForceDropObjectInLeftHand());
            Assert.False(_player.CheckObjectInLeftHand(cube));
            Assert.Null(cube.GetGameObject().transform.parent);
        }

        [Fact]
        public void DropFromBothHandsReleasesBoth()
        {
            var cube = NewObject(new Vector3(5, 0, 5));
            var ball = NewObject(new Vector3(6, 0, 5));
            _player.ForceGrabObjectInLeftHand(cube);
            _player.ForceGrabObjectInRightHand(ball);

            // Without Run nothing would be dropped and both checks would stay true.
            Run(_player.ForceDropFromBothHands());

            Assert.False(_player.CheckObjectInLeftHand(cube));
            Assert.False(_player.CheckObjectInRightHand(ball));
        }

        [Fact]
        public void TeleportToObjectMovesThePlayerThere()
        {
            _player.TeleportToObject(NewObject(new Vector3(5, 0, 7)));

            Assert.Equal(new Vector3(5, 0, 7), _playerObject.transform.position);
        }

        [Fact]
        public void TeleportToStartPositionReturnsThePlayer()
        {
            // Moved directly, not by a teleport, so the test shows the start position comes from
            // Awake and not from the current position.
            _playerObject.transform.position = new Vector3(9, 0, 9);

            _player.TeleportToStartPosition();

            Assert.Equal(new Vector3(1, 0, 1), _playerObject.transform.position);
        }

        [Fact]
        public void ArgumentOfTheWrongTypeIsLoggedAndDoesNothing()
        {
            var cube = NewObject(new Vector3(5, 0, 5));
            _player.ForceGrabObjectInLeftHand(cube);
            var errors = new StringWriter();
            var standardError = Console.Error;
            // Errors logged through Debug.LogError go to Console.Error here, so redirecting it
            // captures the messages; the finally restores it even if an assertion fails.
            Console.SetError(errors);
            try
            {
                _player.ForceGrabObjectInRightHand("a text");
                _player.TeleportToObject(42);
                // A GameObject is passed where a Wrapper is expected; the test counts on this
                // being logged and the check returning false.
                Assert.False(_player.CheckObjectInLeftHand(cube.GetGameObject()));
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.Contains("ForceGrabObjectInRightHand", errors.ToString());
            Assert.Contains("TeleportToObject", errors.ToString());
            Assert.Contains("CheckObjectInLeftHand", errors.ToString());
            // The bad calls must change nothing: the cube stays in the left hand and the player at
            // its start, (1, 0, 1).
            Assert.True(_player.CheckObjectInLeftHand(cube));
            Assert.Equal(new Vector3(1, 0, 1), _playerObject.transform.position);
        }

        [Fact]
        public void HandTouchingAWrappedObjectRaisesTheEvent()
        {
            var raised = new List<(Player.PlayerHand, Wrapper)>();
            _player.HandsController_1_AnyHandCollided += (hand, wrapperObject) => raised.Add((hand, wrapperObject));
            var cube = NewObject(new Vector3(5, 0, 5));
            var bare = new GameObject();

            _hands.LeftHand.gameObject.SendMessage("OnTriggerEnter", cube.GetGameObject().AddComponent<Collider>());
            // The bare object was never given a Wrapper, so this contact is expected not to raise
            // the event.
            _hands.RightHand.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = bare });

            // Exactly one event, from the left hand with the cube, must have been raised.
            Assert.Equal((Player.PlayerHand.Left, cube), Assert.Single(raised));
        }
    }
}
