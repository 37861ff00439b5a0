/*
 * Reads users, ticket types and tickets from PostgreSQL, and inserts new tickets. Each public
 * method opens its own connection through Open and closes it before returning. The three list
 * methods pass a query and a row-mapping delegate to Read, which turns every row into an object.
 * PersistTickets inserts, one statement at a time, each ticket that has no id yet and writes the
 * id the database generates back into that ticket.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;

namespace BtDataLayer
{
    /// <summary>
    /// Reads and stores users, ticket types and tickets in PostgreSQL, on the connection string
    /// "BtDb" of the hosting application's config.
    /// </summary>
    public static class BtDataManager
    {
        public static IEnumerable<User> GetUserList()
        {
            // Ordering by id gives callers a stable order, for example in dropdowns.
            return Read("SELECT user_id, username FROM users ORDER BY user_id",
                r => new User { UserId = r.GetInt32(0), Username = r.GetString(1) });
        }

        public static IEnumerable<TicketType> GetTicketTypeList()
        {
            return Read("SELECT ticket_type_id, ticket_type_description FROM ticket_types ORDER BY ticket_type_id",
                r => new TicketType { TicketTypeId = r.GetInt32(0), TicketTypeDescription = r.GetString(1) });
        }

        /// <summary>
        /// Each ticket comes with its user and ticket type.
        /// </summary>
        public static IEnumerable<Ticket> GetTickets()
        {
            // Inner joins return only tickets whose user and ticket type rows exist. The nested
            // User and TicketType are built from the joined name columns, so callers need no
            // further lookup. Of the ticket's columns, only granted_to_date is checked for NULL.
            return Read("SELECT t.ticket_id, t.user_id, t.ticket_type_id, t.comment, t.granted_to_date, u.username, tt.ticket_type_description"
                + " FROM tickets t JOIN users u ON u.user_id = t.user_id JOIN ticket_types tt ON tt.ticket_type_id = t.ticket_type_id ORDER BY t.ticket_id",
                r => new Ticket
                {
                    TicketId = r.GetInt32(0),
                    UserId = r.GetInt32(1),
                    TicketTypeId = r.GetInt32(2),
                    Comment = r.GetString(3),
                    GrantedToDate = r.IsDBNull(4) ? (DateTime?)null : r.GetDateTime(4),
                    User = new User { UserId = r.GetInt32(1), Username = r.GetString(5) },
                    TicketType = new TicketType { TicketTypeId = r.GetInt32(2), TicketTypeDescription = r.GetString(6) }
                });
        }

        /// <summary>
        /// Stores each ticket that has no TicketId yet and gives it its new id in p_tickets.
        /// </summary>
        public static bool PersistTickets(ref TicketList p_tickets)
        {
            using (NpgsqlConnection connection = Open())
            {
                foreach (Ticket ticket in p_tickets)
                {
                    // A TicketId of 0 marks a ticket that is not stored yet. Stored tickets are
                    // skipped, so passing the same list again inserts nothing twice.
                    if (ticket.TicketId != 0)
                    {
                        continue;
                    }
                    NpgsqlCommand command = new NpgsqlCommand("INSERT INTO tickets (user_id, ticket_type_id, comment, granted_to_date)"
                        + " VALUES (@userId, @ticketTypeId, @comment, @grantedToDate) RETURNING ticket_id", connection);
                    command.Parameters.AddWithValue("userId", ticket.UserId);
                    command.Parameters.AddWithValue("ticketTypeId", ticket.TicketTypeId);
                    command.Parameters.AddWithValue("comment", ticket.Comment);
                    // A parameter whose value is null is treated as having no value, so a missing
                    // date is sent as DBNull.Value, which becomes SQL NULL.
                    command.Parameters.AddWithValue("grantedToDate", (object)ticket.GrantedToDate ?? DBNull.Value);
                    // RETURNING makes the insert yield the new key as a scalar. It is written into
                    // the object held in the list, so the caller sees it after the call.
                    ticket.TicketId = (int)command.ExecuteScalar();
                }
            }
            // Returns true whenever the loop finishes. A failing insert throws out of the method
            // instead of producing false.
            return true;
        }

        private static NpgsqlConnection Open()
        {
            // The caller owns the returned open connection and must dispose it, as the using
            // blocks do.
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["BtDb"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static List<T> Read<T>(string sql, Func<NpgsqlDataReader, T> readRow)
        {
            // All rows are copied into the list before the reader and connection are disposed, so
            // the result stays usable afterwards. An empty table gives an empty list.
            List<T> rows = new List<T>();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlDataReader reader = new NpgsqlCommand(sql, connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(readRow(reader));
                }
            }
            return rows;
        }
    }
}
