-- Stand-in for the QUARARIA application's data: the plainest store that the tests' pages need.
-- The store is attached as dbo, so the tables are reached as dbo.<table>.

create table dbo.contact (id integer primary key, username text, first_name text, last_name text, comm_phone text, email text);
insert into dbo.contact (username, first_name, last_name, comm_phone, email) values
    ('quararia8\test.user', 'Test', 'User', '555-0100', 'test.user@mydomain.example'),
    ('quararia8\hand.receipt.holder', 'Harold', 'Holder', '555-0142', 'harold.holder@mydomain.example');

create table dbo.printer (id integer primary key, name text);
insert into dbo.printer (name) values ('QUARARIA Test Printer'), ('QUARARIA Testing Printer');

create table dbo.theater_of_operations (id integer primary key, name text);
insert into dbo.theater_of_operations (name) values ('Seattle');

-- Validation authorities.
create table dbo.task_force (id integer primary key, name text);
insert into dbo.task_force (name) values ('TF 99-8'), ('TF 99-9');

create table dbo.hand_receipt (id integer primary key, name text, task_force_id integer);
insert into dbo.hand_receipt (name, task_force_id) values ('QUARARIA Test Hand Receipt', 1);

create table dbo.retrograde_request_type (id integer primary key, name text);
insert into dbo.retrograde_request_type (name) values ('Turn-In'), ('Repair & Return'), ('Excess');

create table dbo.unit_of_issue (id integer primary key, name text);
insert into dbo.unit_of_issue (name) values ('EA'), ('BX'), ('SE');

create table dbo.identifier_type (id integer primary key, name text);
insert into dbo.identifier_type (name) values ('Serial Number'), ('Lot Number');

create table dbo.retrograde_request (order_id integer primary key, retrograde_number text, order_type_id integer,
    request_type_id integer, theater_id integer, losing_hand_receipt_id integer, justification text,
    requestor_remarks text, equipment_problem text, quantity integer, unit_of_issue_id integer, nomenclature text,
    make text, model text, nsn text, lin text, identifier_type_id integer, identifiers_not_required integer,
    non_postable integer, adpe integer, poc_first_name text, poc_last_name text, poc_phone text, poc_email text,
    validation_status text, pbo_status text, ssa_received_qty integer default 0, date_requested text);

create table dbo.retrograde_identifier (order_id integer, value text);
