/*
 * Links a user id to a short card number; the Card and User DTOs carry IgnoreMapping, unlike the
 * three scalar fields.
 */
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class UserCardModel
    {
        public int Id { get; set; }
        public short Card_No { get; set; }
        public Guid UserId { get; set; }
        [IgnoreMapping]
        public DtoCard Card { get; set; }
        [IgnoreMapping]
        public DtoUser User { get; set; }
    }
}
