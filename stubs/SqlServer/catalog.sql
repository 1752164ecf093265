-- Stand-in for SQL Server's catalog, used because no SQL Server can be had here: the
-- stand-in (Program.cs) answers T-SQL from this PostgreSQL database.
-- Connect: PGPASSWORD=sqlstub psql -h 127.0.0.1 -U sqlstub -d sqlstub (start.sh makes them).
-- Each SQL Server database is a schema named as the database in lower case (master, shop):
-- its catalog views are tables there with lower-case names (shop.services, shop.schemas,
-- shop.routines for information_schema.routines ...); the server's views are in master only.
-- A queue's messages are the table "schema.queue" in lower case: shop."dbo.myqueue".
--   select add_database('Shop');                      -- schema shop, row in master.databases
--   select add_queue('Shop', 'dbo', 'MyQueue');      -- row in shop.service_queues + its table
-- message_body holds UTF-8 text: insert convert_to('<a/>', 'UTF8').
-- Schema model is the template of a database's tables; schema tsql holds what the rewritten
-- T-SQL calls.
set check_function_bodies = off;
set client_min_messages = warning;
drop schema if exists model, tsql, master cascade;
create schema model;
create table model.schemas (name text, schema_id int, principal_id int);
create table model.database_principals (name text, principal_id int, type char(1), type_desc text,
    default_schema_name text);
create table model.database_permissions (class int, class_desc text, major_id int, minor_id int default 0,
    grantee_principal_id int, grantor_principal_id int, type char(4), permission_name text, state char(1),
    state_desc text);
create table model.services (name text, service_id int, principal_id int, service_queue_id int);
create table model.service_queues (name text, object_id int, principal_id int, schema_id int,
    type char(2) default 'SQ', type_desc text default 'SERVICE_QUEUE', is_ms_shipped boolean default false,
    is_published boolean default false, max_readers int default 0, activation_procedure text,
    execute_as_principal_id int, is_activation_enabled boolean default false,
    is_receive_enabled boolean default true, is_enqueue_enabled boolean default true,
    is_retention_enabled boolean default false);
create table model.service_queue_usages (service_id int, service_queue_id int);
create table model.service_contracts (name text, service_contract_id int, principal_id int);
create table model.service_contract_usages (service_id int, service_contract_id int);
create table model.service_contract_message_usages (service_contract_id int, message_type_id int,
    is_sent_by_initiator boolean, is_sent_by_target boolean);
create table model.service_message_types (name text, message_type_id int, principal_id int,
    validation char(2), validation_desc text, xml_collection_id int);
-- xml_schema is the collection's text, as xml_schema_namespace returns it
create table model.xml_schema_collections (xml_collection_id int, schema_id int, principal_id int,
    name text, xml_schema text);
create table model.transmission_queue (conversation_handle uuid, to_service_name text,
    to_broker_instance text, from_service_name text, service_contract_name text,
    enqueue_time timestamp default localtimestamp, message_sequence_number bigint,
    message_type_name text, is_conversation_error boolean default false,
    is_end_of_dialog boolean default false, message_body bytea, transmission_status text, priority smallint);
create table model.conversation_endpoints (conversation_handle uuid, conversation_id uuid,
    is_initiator boolean, service_contract_id int, conversation_group_id uuid, service_id int,
    lifetime timestamp, state char(2), state_desc text, far_service text, far_broker_instance text,
    principal_id int, far_principal_id int, outbound_session_key_identifier uuid,
    inbound_session_key_identifier uuid, security_timestamp timestamp, dialog_timer timestamp,
    send_sequence bigint, end_dialog_sequence bigint, receive_sequence bigint, receive_sequence_frag int,
    system_sequence bigint, first_out_of_order_sequence bigint, last_out_of_order_sequence bigint,
    last_out_of_order_frag int, is_system boolean default false, priority smallint default 5);
create table model.conversation_groups (conversation_group_id uuid, service_id int, is_system boolean default false);
create table model.routes (name text, route_id int, principal_id int, remote_service_name text,
    broker_instance text, lifetime timestamp, address text, mirror_address text);
create table model.remote_service_bindings (name text, remote_service_binding_id int, principal_id int,
    remote_service_name text, service_contract_id int, remote_principal_id int,
    is_anonymous_on boolean default false);
create table model.certificates (name text, certificate_id int, principal_id int,
    pvt_key_encryption_type char(2), pvt_key_encryption_type_desc text,
    is_active_for_begin_dialog boolean default true, issuer_name text, cert_serial_number text,
    string_sid text, subject text, expiry_date timestamp, start_date timestamp, attested_by text);
create table model.assemblies (name text, principal_id int, assembly_id int);
create table model.filegroups (name text, data_space_id int, type char(2) default 'FG',
    type_desc text default 'ROWS_FILEGROUP', is_default boolean default false);
create table model.routines (specific_catalog text, specific_schema text, specific_name text,
    routine_catalog text, routine_schema text, routine_name text, routine_type text);
create table model.parameters (specific_catalog text, specific_schema text, specific_name text,
    ordinal_position int, parameter_mode text, parameter_name text, data_type text);
insert into model.schemas values ('dbo', 1, 1), ('guest', 2, 2), ('INFORMATION_SCHEMA', 3, 3), ('sys', 4, 4);
insert into model.database_principals values ('public', 0, 'R', 'DATABASE_ROLE', null),
    ('dbo', 1, 'S', 'SQL_USER', 'dbo'), ('guest', 2, 'S', 'SQL_USER', 'guest'),
    ('INFORMATION_SCHEMA', 3, 'S', 'SQL_USER', null), ('sys', 4, 'S', 'SQL_USER', null);
insert into model.filegroups (name, data_space_id, is_default) values ('PRIMARY', 1, true);

-- the server's views
create schema master;
create table master.databases (name text, database_id int, service_broker_guid uuid,
    is_broker_enabled boolean, create_date timestamp default localtimestamp);
create table master.server_principals (name text, principal_id int, type char(1), type_desc text);
create table master.endpoints (name text, endpoint_id int, principal_id int, protocol_desc text,
    type_desc text, state_desc text, is_admin_endpoint boolean default false);
create table master.service_broker_endpoints (name text, endpoint_id int, principal_id int,
    protocol_desc text default 'TCP', type_desc text default 'SERVICE_BROKER', state_desc text,
    is_admin_endpoint boolean default false, is_message_forwarding_enabled boolean default false,
    message_forwarding_size int default 10, connection_auth_desc text, certificate_id int default 0,
    encryption_algorithm_desc text);
create table master.tcp_endpoints (name text, endpoint_id int, port int, is_dynamic_port boolean default false,
    ip_address text);
create table master.dm_broker_connections (state_desc text, connect_time timestamp, login_time timestamp,
    authentication_method text, principal_name text, remote_user_name text, last_activity_time timestamp,
    is_accept boolean, login_state_desc text, encryption_algorithm_desc text, receives_posted smallint,
    is_receive_flow_controlled boolean, sends_posted smallint, is_send_flow_controlled boolean,
    total_sends bigint, total_receives bigint);
create table master.dm_broker_queue_monitors (database_id int, queue_id int, state text,
    last_empty_rowset_time timestamp, last_activated_time timestamp, tasks_waiting int);
create table master.dm_broker_activated_tasks (spid int, database_id int, queue_id int,
    procedure_name text, execute_as int);
create table master.dm_broker_forwarded_messages (conversation_id uuid, is_initiator boolean,
    to_service_name text, to_broker_instance text, from_service_name text, from_broker_instance text,
    adjacent_broker_address text, message_sequence_number bigint, message_fragment_number int,
    hops_remaining smallint, time_to_live int, time_consumed int, message_id uuid);
create table master.event_notification_event_types (type int, type_name text, parent_type int);
insert into master.server_principals values ('sa', 1, 'S', 'SQL_LOGIN'), ('public', 2, 'R', 'SERVER_ROLE');
insert into master.event_notification_event_types (type, type_name) select 1000 + n, t from unnest(array[
    'QUEUE_ACTIVATION', 'BROKER_QUEUE_DISABLED', 'CREATE_QUEUE', 'ALTER_QUEUE', 'DROP_QUEUE', 'CREATE_SERVICE',
    'ALTER_SERVICE', 'DROP_SERVICE', 'CREATE_CONTRACT', 'DROP_CONTRACT', 'CREATE_MESSAGE_TYPE', 'ALTER_MESSAGE_TYPE',
    'DROP_MESSAGE_TYPE', 'CREATE_ROUTE', 'ALTER_ROUTE', 'DROP_ROUTE', 'AUDIT_LOGIN', 'AUDIT_LOGOUT']) with ordinality u(t, n);

-- a queue's messages (add_queue copies it)
create schema tsql;
create table tsql.queue_messages (status smallint default 0, priority smallint default 5,
    queuing_order bigint, conversation_group_id uuid, conversation_handle uuid,
    message_sequence_number bigint default 0, service_name text, service_id int,
    service_contract_name text, service_contract_id int, message_type_name text, message_type_id int,
    validation char(1) default 'N', message_body bytea, message_enqueue_time timestamp default localtimestamp);

create or replace function public.add_database(db text, broker boolean default true) returns int language plpgsql as $$
declare t text; id int;
begin
    execute format('create schema if not exists %I', lower(db));
    for t in select tablename from pg_tables where schemaname = 'model' loop
        execute format('create table %I.%I (like model.%I including defaults)', lower(db), t, t);
        execute format('insert into %I.%I select * from model.%I', lower(db), t, t);
    end loop;
    insert into master.databases (name, database_id, service_broker_guid, is_broker_enabled)
        values (db, coalesce((select max(database_id) from master.databases), 0) + 1, gen_random_uuid(), broker)
        returning database_id into id;
    return id;
end $$;

create or replace function public.add_queue(db text, sch text, queue text) returns int language plpgsql as $$
declare id int;
begin
    execute format('select coalesce(max(object_id), 0) + 1 from %I.service_queues', lower(db)) into id;
    execute format('insert into %I.service_queues (name, object_id, principal_id, schema_id) '
        'select $1, $2, 1, schema_id from %1$I.schemas where lower(name) = lower($3)', lower(db)) using queue, id, sch;
    execute format('create table %I.%I (like tsql.queue_messages including defaults)', lower(db), lower(sch || '.' || queue));
    return id;
end $$;

-- T-SQL's functions and operators, found through the session's search_path
create function tsql.upper(uuid) returns text language sql immutable as 'select upper($1::text)';
create function tsql.cast_nvarchar(anyelement) returns text language sql immutable as 'select $1::text';
create function tsql.cast_nvarchar(text) returns text language sql immutable as 'select $1';
create function tsql.cast_nvarchar(uuid) returns text language sql immutable as 'select upper($1::text)';
create function tsql.cast_nvarchar(bytea) returns text language plpgsql immutable as $$
begin return convert_from($1, 'UTF8'); exception when others then return encode($1, 'escape'); end $$;
-- fails, as SQL Server does, on text that is not well-formed XML
create function tsql.cast_xml(text) returns text language sql immutable as 'select $1::xml::text';
create function tsql.cast_xml(bytea) returns text language sql immutable as $$select convert_from($1, 'UTF8')::xml::text$$;
create function tsql.isnull(anycompatible, anycompatible) returns anycompatible language sql immutable as 'select coalesce($1, $2)';
create function tsql.getdate() returns timestamp language sql stable as 'select localtimestamp';
create function tsql.db_id(text default null) returns int language sql stable as
    $$select database_id from master.databases where lower(name) = lower(coalesce($1, current_setting('tsql.db')))$$;
create function tsql.xml_schema_namespace(text, text) returns text language sql stable as
    $$select x.xml_schema from xml_schema_collections x join schemas s on s.schema_id = x.schema_id
      where lower(s.name) = lower($1) and lower(x.name) = lower($2)$$;
create function tsql.fn_builtin_permissions(text) returns table (class_desc text, permission_name text)
language sql stable as $$
    select c, unnest(string_to_array(p, ',')) from (values
        ('SERVICE', 'ALTER,CONTROL,SEND,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('MESSAGE TYPE', 'ALTER,CONTROL,REFERENCES,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('CONTRACT', 'ALTER,CONTROL,REFERENCES,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('ROUTE', 'ALTER,CONTROL,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('REMOTE SERVICE BINDING', 'ALTER,CONTROL,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('CERTIFICATE', 'ALTER,CONTROL,REFERENCES,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('OBJECT', 'ALTER,CONTROL,EXECUTE,RECEIVE,REFERENCES,SELECT,TAKE OWNERSHIP,VIEW DEFINITION'),
        ('DATABASE', 'ALTER,CONNECT,CONTROL,CREATE CONTRACT,CREATE MESSAGE TYPE,CREATE QUEUE,CREATE REMOTE SERVICE BINDING,CREATE ROUTE,CREATE SERVICE'),
        ('ENDPOINT', 'ALTER,CONNECT,CONTROL,TAKE OWNERSHIP,VIEW DEFINITION')) v(c, p)
    where coalesce($1, '') in ('', c) $$;
create function tsql.bit_eq(boolean, int) returns boolean language sql immutable as 'select $1::int = $2';
create operator tsql.= (leftarg = boolean, rightarg = int, function = tsql.bit_eq);
create operator tsql.+ (leftarg = text, rightarg = text, function = pg_catalog.textcat);

do $$ begin perform add_database('master', false); end $$;
