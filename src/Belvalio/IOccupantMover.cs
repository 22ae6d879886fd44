/*
 * Occupant movement contract. It exposes a speed, a bool-returning Accelerate, Stop and Retarget,
 * a settable cascade delay and direction, the next and all next coordinates, and Move, Snap,
 * MoveRest and Refresh steps.
 */
using System.Collections.Generic;
using fertilizer.geom;

namespace Belvalio
{
    public interface IOccupantMover
    {
        float Speed { get; }
        bool Accelerate();
        void Stop();

        void Retarget(float targetDistance);
        float CascadeDelay { get; set; }
        Coordinate Next { get; }

        List<Coordinate> AllNext { get; }
        Direction MoveDirection { get; set; }

        void Move();
        List<Coordinate> MoveTos { get; }
        void Snap();
        void MoveRest();
        void Refresh();
    }
}
