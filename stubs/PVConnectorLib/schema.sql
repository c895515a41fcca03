-- Stand-in for the EvneliaSQL databases on SQL Server: each database is a schema of one PostgreSQL
-- database (kelsys, the agenda "agenda", its attachments "agendadoc"), holding only the tables and
-- columns that the add-in's SQL and PVConnectorLib's own SQL touch. Load with psql; it can rerun.
drop schema if exists kelsys, agenda, agendadoc cascade;
drop operator if exists public.+ (text, text);
-- T-SQL joins strings with +; e-mail addresses compare without case, as in SQL Server.
create extension if not exists citext;
create operator public.+ (leftarg = text, rightarg = text, function = textcat);

create schema kelsys;
create table kelsys.firmy (cnazev varchar, cdatabase varchar, cdatabasedoc varchar, lsystem int, laktivni int);
create table kelsys.uzivatel (iuzivatelid int, clogin varchar, ccis_osobaid varchar);

create schema agenda;
create table agenda.adresa (iadresakey int, czkratka varchar, cobchnazev varchar, cmail citext, cemailupom citext);
create table agenda.koncodbe (ikoncodbekey int, czkratka varchar, codberkid varchar, cnazev varchar, cemailupom citext);
create table agenda.kontakt (ikontaktkey int, czkratka varchar, codberkid varchar, ckontaktid varchar,
    ctitulpred varchar, cjmeno varchar, cprijmeni varchar, ctitulza varchar, cmail citext, lposta int);
create table agenda.cis_udalostityp (ccis_udalostitypid varchar, cnazev varchar);
create table agenda.rozesilkah (crozesilkaid varchar, cnazev varchar);
create table agenda.cis_udalosti (icis_udalostikey int, cnazevudid varchar, tkdy timestamp, tdokdy timestamp,
    iuzivatelid int, iuzivid int, ccis_osobaid varchar, czkratka varchar, codberkid varchar, ckontaktid varchar,
    codkaz varchar, ialiaskey int, calias varchar, ccis_udalostitypid varchar, mpopis text);
create table agenda.posta (ipostakey int, lodeslana int, tdatum timestamp, cnazev varchar, cmail varchar,
    cdmid varchar, czkratka varchar, codberkid varchar, ckontaktid varchar, iuzivatelid int);
create table agenda.texty (itextykey int, cklic varchar, cnazev varchar, mtext text);
create table agenda.parametry (cnazev varchar, cmodul varchar, lhodnota int);
create table agenda.attachmn (calias varchar, ialiaskey int, nporadi int, iattachmentkey int);

create schema agendadoc;
create table agendadoc.attachment (iattachmentkey int, calias varchar, ialiaskey int, nporadi int, cnazev varchar, iuzivatelid int);
create table agendadoc.gattachment (iattachmentkey int, gdata bytea);

-- As in the EvneliaSQL tables, a column left out of an insert holds '' or 0, not null.
do $$
declare r record;
begin
    for r in select * from information_schema.columns
        where table_schema in ('kelsys', 'agenda', 'agendadoc') and data_type in ('integer', 'text', 'character varying', 'USER-DEFINED')
    loop
        execute format('alter table %I.%I alter %I set default %L', r.table_schema, r.table_name, r.column_name,
            case r.data_type when 'integer' then '0' else '' end);
    end loop;
end $$;
